using System;

namespace Impulse
{
	/// <summary>
	/// Enumeration of mouse buttons
	/// </summary>
	[Serializable]
	public enum MouseButtons
	{
		/// <summary>
		/// The left mouse button
		/// </summary>
		Left = 0,

		/// <summary>
		/// The right mouse button
		/// </summary>
		Right = 1,

		/// <summary>
		/// The middle mouse button
		/// </summary>
		Middle = 2,

		/// <summary>
		/// The first extra mouse button
		/// </summary>
		Extra1 = 3,

		/// <summary>
		/// The second extra mouse button
		/// </summary>
		Extra2 = 4
	}
}
