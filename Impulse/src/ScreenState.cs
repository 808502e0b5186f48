namespace Impulse
{
	/// <summary>
	/// Specifies the current logic state of the game
	/// </summary>
	public enum ScreenState
	{
		/// <summary>
		/// The user is currently in the menu screen
		/// </summary>
		Menu,
		
		/// <summary>
		/// The user is currently playing the game in the level screen
		/// </summary>
		Level,
		
		/// <summary>
		/// The user is viewing the credits screen
		/// </summary>
		Credits
	}
}
