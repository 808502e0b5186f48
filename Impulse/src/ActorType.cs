namespace Impulse
{
	/// <summary>
	/// Identifies the type of an actor at run time
	/// </summary>
	public enum ActorType
	{
		/// <summary>
		/// Invalid actor type
		/// </summary>
		Unknown,
		
		/// <summary>
		/// ExitPad actor
		/// </summary>
		ExitPad, 
		
		/// <summary>
		/// ExitZone actor 
		/// </summary>
		ExitZone,
		
		/// <summary>
		/// FakePlayerVictory actor
		/// </summary>
		FakePlayerVictory,
		
		/// <summary>
		/// Fence actor
		/// </summary>
		Fence,
		
		/// <summary>
		/// LaserTurret actor
		/// </summary>
		LaserTurret,
		
		/// <summary>
		/// Mine actor
		/// </summary>
		Mine,
		
		/// <summary>
		/// Missile actor
		/// </summary>
		Missile,
		
		/// <summary>
		/// MissileTurret actor
		/// </summary>
		MissileTurret,
		
		/// <summary>
		/// Particle actor
		/// </summary>
		Particle,
		
		/// <summary>
		/// Patroller actor
		/// </summary>
		Patroller,
		
		/// <summary>
		/// Player actor
		/// </summary>
		Player,
		
		/// <summary>
		/// Seeker actor
		/// </summary>
		Seeker,
		
		/// <summary>
		/// Wall actor
		/// </summary>
		Wall
	}
}
