namespace Impulse
{
	/// <summary>
	/// Enumeration to describe the type of a MenuItem
	/// </summary>
	public enum MenuItemType
	{
		/// <summary>
		/// Regular MenuItem
		/// </summary>
		Regular,

		/// <summary>
		/// MenuItem for rapidly changing settings
		/// </summary>
		RapidChange,

		/// <summary>
		/// MenuItem for controlling mouse settings
		/// </summary>
		MouseControl,

		/// <summary>
		/// MenuItem for controlling Keyboard and Mouse settings
		/// </summary>
		KeyboardControl
	}
}
