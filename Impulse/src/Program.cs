/*
 * Reads the command-line arguments, where a safe-mode argument resets the saved display settings
 * and a cheat argument enables cheats, then runs the game. Any exception from either stage ends up
 * in an error dialog that can show full details.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Impulse
{
	/// <summary>
	/// Main class for Impulse
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Main entry point for the game
		/// </summary>
		/// <param name="args">Program args</param>
		private static void Main(string[] args)
		{
			bool cheat = false;

			// An empty culture name gives the invariant culture, so formatting and parsing do not
			// depend on the user's locale.
			Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("");
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("");

			try
			{
				// Look for safe mode argument
				foreach (string s in args)
				{
					if (s.Equals(Settings.Default.ArgumentSafeMode, StringComparison.OrdinalIgnoreCase))
					{
						// Restores the default resolution and windowed mode, and saves them so
						// that later launches keep them too.
						Settings.Default.ResolutionX = Convert.ToInt32(Settings.Default.Properties["ResolutionX"].DefaultValue);
						Settings.Default.ResolutionY = Convert.ToInt32(Settings.Default.Properties["ResolutionY"].DefaultValue);
						Settings.Default.Fullscreen = false;
						Settings.Default.Save();
					}
					else if (s.Equals(Settings.Default.ArgumentCheat, StringComparison.OrdinalIgnoreCase))
					{
						cheat = true;
					}
				}

				// Run blocks until the game exits, and the game is then disposed.
				using (var game = new ImpulseGame(cheat))
				{
					game.Run();
				}
			}
			catch (Exception e)
			{
				DialogResult result = MessageBox.Show(string.Format(StringTable.ErrorText, e.Message), StringTable.ErrorCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error);

				// Answering Yes shows the full exception text, including the stack trace.
				if (result == DialogResult.Yes)
				{
					MessageBox.Show(string.Format(StringTable.ErrorExceptionText, e.ToString()), StringTable.ErrorExceptionCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
