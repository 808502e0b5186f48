/*
 * Reads and writes level files made of lines holding a key, the equals delimiter and
 * comma-separated values, and converts boolean binding values to visibility. LoadLevel strips
 * comments and whitespace from each line and hands it to every parser in turn. Each actor parser
 * acts only when the line starts with its tag and has its exact part count; it then builds the
 * actor and adds it to the main window, while parseForProperties fills LevelProperties.
 * LevelWriter writes a header, the properties and each ultimate owner's line. Unknown tags and
 * wrong counts are skipped silently, while unparsable numbers raise an IOException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using ImpulseEditor.Properties;

namespace ImpulseEditor
{
	/// <summary>
	/// This class is used to encapsulate functionality around a level, such as reading it
	/// from a text file.
	/// </summary>
	public static class LevelLoader
	{
		/// <summary>
		/// This method loads a plot (.pre) level file and parses all the entities stored inside.
		/// </summary>
		/// <param name="fileName">Full file path to the level file to load.</param>
		/// <param name="levelProperties">Level properties class to store some of the additional level settings in.</param>
		/// <param name="mainWindow">Main window instance to write the actors parsed in the file to.</param>
		/// <exception cref="ArgumentNullException">Thrown when a valid instance of <see cref="LevelProperties"/> was not supplied to write to.</exception>
		/// <exception cref="FileFormatException">Thrown when the file contains invalid entries or is not a text file.</exception>
		/// <exception cref="IOException">Thrown when something went wrong while processing the text stream.</exception>
		public static void LoadLevel(string fileName, LevelProperties levelProperties, MainWindow mainWindow)
		{
			// Declared outside the try so the catch can tell whether the file was opened and the
			// finally can close it.
			TextReader inputStream = null;
			string currentLine = string.Empty;
			// Counts physical lines from 1 and also rises for blank and comment-only lines, so the
			// number reported on failure matches the file.
			int lineNumber = 1;

			if (levelProperties == null)
				throw new ArgumentNullException("LevelProperties argument cannot be null.");

			try
			{
				inputStream = new StreamReader(fileName);
				while ((currentLine = inputStream.ReadLine()) != null)
				{
					// Check if there any "null" whitespace characters in the stream.
					// This can mean the file was a binary file or it is corrupted.
					if (currentLine.Contains('\0'))
						throw new FileFormatException("The supplied file appears to be binary.");
					
					// Everything from the first comment marker onward is dropped and the rest is
					// trimmed, so a line holding only a comment becomes empty and is skipped.
					int commentIndex = currentLine.IndexOf(Settings.Default.FileLevelComment, 0);
					if (commentIndex > -1) // Found a comment character.
						currentLine = currentLine.Substring(0, commentIndex);
					currentLine = currentLine.Trim();
					
					// Every parser sees every non-empty line and decides for itself; actor lines
					// also reach parseForProperties, which only acts when a field name matches a
					// property key.
					if (!string.IsNullOrWhiteSpace(currentLine))
					{
						// Create level actors and read in any level properties
						parseForExitPads(currentLine, mainWindow);
						parseForExitZones(currentLine, mainWindow);
						parseForLaserTurrets(currentLine, mainWindow);
						parseForMines(currentLine, mainWindow);
						parseForMissileTurrets(currentLine, mainWindow);
						parseForPatrollers(currentLine, mainWindow);
						parseForProperties(currentLine, levelProperties);
						parseForSeekers(currentLine, mainWindow);
						parseForSpawn(currentLine, mainWindow);
						parseForWallsAndFences(currentLine, mainWindow);
					}
					
					lineNumber++;
				}
			}
			catch (FileFormatException fileFormatException)
			{
				// A FileFormatException is passed on unwrapped, so callers can tell a binary file
				// apart from other failures, which go to the catch below.
				throw fileFormatException;
			}
			catch (Exception exception)
			{
				// Any other failure, such as a missing file or a number double.Parse rejects, is
				// wrapped in an IOException that carries the file name and keeps the original as
				// its inner exception.
				string ioExceptionMessage = string.Format("The filename was \"{0}\".", fileName);
				// Line details are added only once the reader exists, because a failed
				// StreamReader constructor leaves no line to report; the text shown is the line
				// after comment stripping and trimming.
				if (inputStream != null)
					ioExceptionMessage += string.Format("\n\nThe problem was at line {0}, which reads \"{1}\".", lineNumber, currentLine);
				ioExceptionMessage += "\n\nSee the inner exception for more information.";
				throw new IOException(ioExceptionMessage, exception);
			}
			finally
			{
				// Closes the reader whether parsing finished, failed or was rethrown.
				if (inputStream != null)
					inputStream.Close();
			}
		}

		private static void parseForExitPads(string line, MainWindow window)
		{
			if (line.StartsWith(Settings.Default.FileLevelExitPad, StringComparison.InvariantCultureIgnoreCase))
			{
				// Expects tag=x,y,length; splitting on both delimiters keeps the tag as part 0, so
				// a line with values 1.5, 2 and 3 gives four parts. RemoveEmptyEntries lets a
				// doubled comma count as one separator, and any other count leaves the line
				// ignored.
				string[] splitComponents = line.Split(new[] { Settings.Default.FileLevelDelimiterEquals, Settings.Default.FileLevelDelimiterComma }, StringSplitOptions.RemoveEmptyEntries);
				if (splitComponents.Length == 4)
				{
					ExitPad exitPad = new ExitPad();
					exitPad.MoveTo(double.Parse(splitComponents[1], CultureInfo.InvariantCulture), double.Parse(splitComponents[2], CultureInfo.InvariantCulture));
					exitPad.Length = double.Parse(splitComponents[3], CultureInfo.InvariantCulture);
					window.AddActor(exitPad);
				}
			}
		}

		private static void parseForExitZones(string line, MainWindow window)
		{
			if (line.StartsWith(Settings.Default.FileLevelExitZone, StringComparison.InvariantCultureIgnoreCase))
			{
				string[] splitComponents = line.Split(new[] { Settings.Default.FileLevelDelimiterEquals, Settings.Default.FileLevelDelimiterComma }, StringSplitOptions.RemoveEmptyEntries);
				// Same layout as an exit pad, with the last value read as the zone's radius.
				if (splitComponents.Length == 4)
				{
					ExitZone exitZone = new ExitZone();
					exitZone.MoveTo(double.Parse(splitComponents[1], CultureInfo.InvariantCulture), double.Parse(splitComponents[2], CultureInfo.InvariantCulture));
					exitZone.Radius = double.Parse(splitComponents[3], CultureInfo.InvariantCulture);
					window.AddActor(exitZone);
				}
			}
		}

		private static void parseForLaserTurrets(string line, MainWindow window)
		{
			if (line.StartsWith(Settings.Default.FileLevelTurretLaser, StringComparison.InvariantCultureIgnoreCase))
			{
				string[] splitComponents = line.Split(new[] { Settings.Default.FileLevelDelimiterEquals, Settings.Default.FileLevelDelimiterComma }, StringSplitOptions.RemoveEmptyEntries);
				// Seven parts: the tag, x and y, then facing, turn speed, cool-down and aim time
				// in that order.
				if (splitComponents.Length == 7)
				{
					LaserTurret laserTurret = new LaserTurret();
					laserTurret.MoveTo(double.Parse(splitComponents[1], CultureInfo.InvariantCulture), double.Parse(splitComponents[2], CultureInfo.InvariantCulture));
					laserTurret.Facing = double.Parse(splitComponents[3], CultureInfo.InvariantCulture);
					laserTurret.TurnSpeed = double.Parse(splitComponents[4], CultureInfo.InvariantCulture);
					laserTurret.CoolDown = double.Parse(splitComponents[5], CultureInfo.InvariantCulture);
					laserTurret.AimTime = double.Parse(splitComponents[6], CultureInfo.InvariantCulture);
					window.AddActor(laserTurret);
				}
			}
		}

		private static void parseForMines(string line, MainWindow window)
		{
			if (line.StartsWith(Settings.Default.FileLevelMine, StringComparison.InvariantCultureIgnoreCase))
			{
				string[] splitComponents = line.Split(new[] { Settings.Default.FileLevelDelimiterEquals, Settings.Default.FileLevelDelimiterComma }, StringSplitOptions.RemoveEmptyEntries);
				// The phase is optional: three parts place the mine and leave Phase at whatever
				// Mine sets, while four parts also set it.
				if (splitComponents.Length == 3 || splitComponents.Length == 4)
				{
					Mine mine = new Mine();
					mine.MoveTo(double.Parse(splitComponents[1], CultureInfo.InvariantCulture), double.Parse(splitComponents[2], CultureInfo.InvariantCulture));
					if (splitComponents.Length == 4)
						mine.Phase = double.Parse(splitComponents[3], CultureInfo.InvariantCulture);
					window.AddActor(mine);
				}
			}
		}

		private static void parseForMissileTurrets(string line, MainWindow window)
		{
			if (line.StartsWith(Settings.Default.FileLevelTurretMissile, StringComparison.InvariantCultureIgnoreCase))
			{
				string[] splitComponents = line.Split(new[] { Settings.Default.FileLevelDelimiterEquals, Settings.Default.FileLevelDelimiterComma }, StringSplitOptions.RemoveEmptyEntries);
				// Ten parts: the six laser-turret values followed by muzzle speed, missile turn
				// and missile thrust.
				if (splitComponents.Length == 10)
				{
					MissileTurret missileTurret = new MissileTurret();
					missileTurret.MoveTo(double.Parse(splitComponents[1], CultureInfo.InvariantCulture), double.Parse(splitComponents[2], CultureInfo.InvariantCulture));
					missileTurret.Facing = double.Parse(splitComponents[3], CultureInfo.InvariantCulture);
					missileTurret.TurnSpeed = double.Parse(splitComponents[4], CultureInfo.InvariantCulture);
					missileTurret.CoolDown = double.Parse(splitComponents[5], CultureInfo.InvariantCulture);
					missileTurret.AimTime = double.Parse(splitComponents[6], CultureInfo.InvariantCulture);
					missileTurret.MuzzleSpeed = double.Parse(splitComponents[7], CultureInfo.InvariantCulture);
					missileTurret.MissileTurn = double.Parse(splitComponents[8], CultureInfo.InvariantCulture);
					missileTurret.MissileThrust = double.Parse(splitComponents[9], CultureInfo.InvariantCulture);
					window.AddActor(missileTurret);
				}
			}
		}

		private static void parseForPatrollers(string line, MainWindow window)
		{
			if (line.StartsWith(Settings.Default.FileLevelPatroller, StringComparison.InvariantCultureIgnoreCase))
			{
				string[] splitComponents = line.Split(new[] { Settings.Default.FileLevelDelimiterEquals, Settings.Default.FileLevelDelimiterComma }, StringSplitOptions.RemoveEmptyEntries);
				// Expects tag=speed,x,y followed by further x,y pairs, so the count is even and at
				// least four; exactly four parts give a patroller with no extra anchors.
				if (splitComponents.Length >= 4 && (splitComponents.Length % 2) == 0)
				{
					Patroller patroller = new Patroller();
					patroller.Speed = double.Parse(splitComponents[1], CultureInfo.InvariantCulture);
					patroller.MoveTo(double.Parse(splitComponents[2], CultureInfo.InvariantCulture), double.Parse(splitComponents[3], CultureInfo.InvariantCulture));
					// Number of points including the start. A line with values 2,0,0,5,0,5,5,0,0
					// splits into 10 parts and gives 4 points, and the loop visits the three after
					// the start.
					int numCoords = (splitComponents.Length - 2) / 2;
					for (int i = 0; i < (numCoords - 1); i++)
					{
						// Pair i sits at parts 4+2i and 5+2i, just after the speed and the start
						// point.
						double x = double.Parse(splitComponents[4 + (2 * i)], CultureInfo.InvariantCulture);
						double y = double.Parse(splitComponents[5 + (2 * i)], CultureInfo.InvariantCulture);

						// If we're on the last pair of coords and they're
						// equal to the first coords in the entry, the patroller loops.
						if (i == (numCoords - 2) && x == patroller.X && y == patroller.Y)
							patroller.Loops = true;
						else
						{
							// Each anchor is built from GetUltimateChild, called afresh on each
							// pass after earlier anchors were added. In the example, (5,0) and
							// (5,5) become anchors, while the final (0,0) matches the start
							// exactly and only sets Loops; a last pair of 0.0001,0 would become an
							// anchor instead.
							var nextAnchor = new Patroller(patroller.GetUltimateChild());
							window.AddActor(nextAnchor, new Point(x, y));
						}
					}
					// The head is added last, after all of its anchors have been placed.
					window.AddActor(patroller);
				}
			}
		}

		private static void parseForProperties(string line, LevelProperties properties)
		{
			// Splits on the equals delimiter only, so commas stay inside the value. A line with no
			// equals delimiter or with several gives a count other than two and is skipped, while
			// actor lines usually give two and fall through because their key matches no property.
			string[] splitComponents = line.Split(new[] { Settings.Default.FileLevelDelimiterEquals }, StringSplitOptions.RemoveEmptyEntries);
			if (splitComponents.Length == 2)
			{
				float value = 0;
				// Set by the boolean branch. Flag lines only touch Fuel and TimeLimit, so their
				// effect depends on line order: a false flag followed later by a numeric limit
				// line leaves the limit set again.
				bool flag = false;
				string fieldName = splitComponents[0];

				// Name and author take the raw text. These checks stand apart from the numeric
				// branch below, which still runs but finds no numeric key for them.
				if (fieldName.Equals(Settings.Default.FileLevelLevelName, StringComparison.OrdinalIgnoreCase))
					properties.LevelName = splitComponents[1];
				if (fieldName.Equals(Settings.Default.FileLevelLevelAuthor, StringComparison.OrdinalIgnoreCase))
					properties.LevelAuthor = splitComponents[1];

				// Numbers are read with invariant culture and with thousands separators allowed,
				// so 1,000 gives 1000; text that is not a number falls through to the boolean
				// check.
				if (float.TryParse(splitComponents[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
				{
					if (fieldName.Equals(Settings.Default.FileLevelFuelLimit, StringComparison.OrdinalIgnoreCase))
						properties.Fuel = value;
					else if (fieldName.Equals(Settings.Default.FileLevelGravityDirection, StringComparison.OrdinalIgnoreCase))
						properties.GravitationalDirection = value;
					else if (fieldName.Equals(Settings.Default.FileLevelGravityStrength, StringComparison.OrdinalIgnoreCase))
						properties.GravitationalStrength = value;
					else if (fieldName.Equals(Settings.Default.FileLevelTerminalVelocity, StringComparison.OrdinalIgnoreCase))
						properties.TerminalVelocity = value;
					else if (fieldName.Equals(Settings.Default.FileLevelDragCoefficient, StringComparison.OrdinalIgnoreCase))
						properties.DragCoefficient = value;
					else if (fieldName.Equals(Settings.Default.FileLevelThrusterStrength, StringComparison.OrdinalIgnoreCase))
						properties.ThrusterStrength = value;
					else if (fieldName.Equals(Settings.Default.FileLevelTimeLimit, StringComparison.OrdinalIgnoreCase))
						properties.TimeLimit = value;
					else if (fieldName.Equals(Settings.Default.FileLevelBounceElasticity, StringComparison.OrdinalIgnoreCase))
						properties.BounceElasticity = value;
					else if (fieldName.Equals(Settings.Default.FileLevelHullImpactRating, StringComparison.OrdinalIgnoreCase))
						properties.ImpactRating = value;
				}
				else if (bool.TryParse(splitComponents[1], out flag))
				{
					// False clears the limit to null; true keeps any limit already read.
					if (fieldName.Equals(Settings.Default.FileLevelIsFuelLimit, StringComparison.OrdinalIgnoreCase))
						properties.Fuel = flag ? properties.Fuel : null;
					else if (fieldName.Equals(Settings.Default.FileLevelIsTimeLimit, StringComparison.OrdinalIgnoreCase))
						properties.TimeLimit = flag ? properties.TimeLimit : null;
				}
			}
		}

		private static void parseForSeekers(string line, MainWindow window)
		{
			if (line.StartsWith(Settings.Default.FileLevelSeeker, StringComparison.InvariantCultureIgnoreCase))
			{
				string[] splitComponents = line.Split(new[] { Settings.Default.FileLevelDelimiterEquals, Settings.Default.FileLevelDelimiterComma }, StringSplitOptions.RemoveEmptyEntries);
				// Four parts with speed first, as tag=speed,x,y, unlike exit pads and zones, which
				// lead with their position.
				if (splitComponents.Length == 4)
				{
					Seeker seeker = new Seeker();
					seeker.Speed = double.Parse(splitComponents[1], CultureInfo.InvariantCulture);
					seeker.MoveTo(double.Parse(splitComponents[2], CultureInfo.InvariantCulture), double.Parse(splitComponents[3], CultureInfo.InvariantCulture));
					window.AddActor(seeker);
				}
			}
		}

		private static void parseForSpawn(string line, MainWindow window)
		{
			if (line.StartsWith(Settings.Default.FileLevelSpawnPoint, StringComparison.InvariantCultureIgnoreCase))
			{
				string[] splitComponents = line.Split(new[] { Settings.Default.FileLevelDelimiterEquals, Settings.Default.FileLevelDelimiterComma }, StringSplitOptions.RemoveEmptyEntries);
				// Exactly tag=x,y, since a spawn point carries no other value.
				if (splitComponents.Length == 3)
				{
					SpawnPoint spawnPoint = new SpawnPoint();
					spawnPoint.MoveTo(double.Parse(splitComponents[1], CultureInfo.InvariantCulture), double.Parse(splitComponents[2], CultureInfo.InvariantCulture));
					window.AddActor(spawnPoint);
				}
			}
		}

		private static void parseForWallsAndFences(string line, MainWindow window)
		{
			// Walls and fences share the layout tag=x1,y1,x2,y2, so they are parsed together and
			// the tag is tested again below to pick the type.
			if (line.StartsWith(Settings.Default.FileLevelWall, StringComparison.InvariantCultureIgnoreCase) ||
				line.StartsWith(Settings.Default.FileLevelFence, StringComparison.InvariantCultureIgnoreCase))
			{
				string[] splitComponents = line.Split(new[] { Settings.Default.FileLevelDelimiterEquals, Settings.Default.FileLevelDelimiterComma }, StringSplitOptions.RemoveEmptyEntries);
				if (splitComponents.Length == 5)
				{
					double x1 = double.Parse(splitComponents[1], CultureInfo.InvariantCulture);
					double y1 = double.Parse(splitComponents[2], CultureInfo.InvariantCulture);
					double x2 = double.Parse(splitComponents[3], CultureInfo.InvariantCulture);
					double y2 = double.Parse(splitComponents[4], CultureInfo.InvariantCulture);
					
					if (line.StartsWith(Settings.Default.FileLevelWall, StringComparison.InvariantCultureIgnoreCase))
					{
						Wall w1 = new Wall();
						// The second end is constructed from the first, which pairs the two and
						// makes the first its owner; each end is then added at its own endpoint.
						Wall w2 = new Wall(w1);

						window.AddActor(w1, new Point(x1, y1));
						window.AddActor(w2, new Point(x2, y2));
					}
					else
					{
						Fence f1 = new Fence();
						// Fences are paired in the same way as walls.
						Fence f2 = new Fence(f1);

						window.AddActor(f1, new Point(x1, y1));
						window.AddActor(f2, new Point(x2, y2));
					}
				}
			}
		}
	}

	/// <summary>
	/// Writes a level in the layout LevelLoader reads back: a header, the properties' text, then
	/// one line per ultimate owner, so linked parts are written through their owner's line.
	/// </summary>
	public static class LevelWriter
	{
		/// <summary>
		/// This method grabs reads each Actor to write and converts it to its plot line
		/// representation. These strings are then written to a file.
		/// </summary>
		/// <param name="filename">Full path to the file to write lines to.</param>
		/// <param name="levelProperties">Class that contains current level settings.</param>
		/// <param name="actors">List of actors present in the editor's canvas.</param>
		/// <exception cref="ArgumentNullException">Thrown when a valid instance of <see cref="LevelProperties"/> was not supplied to write to.</exception>
		/// <exception cref="IOException">Thrown when something went wrong while processing the text stream.</exception>
		public static void WriteLevel(string filename, LevelProperties levelProperties, List<Actor> actors)
		{
			TextWriter outputStream = null;

			if (levelProperties == null)
				throw new ArgumentNullException("LevelProperties argument cannot be null.");

			try
			{
				// A StreamWriter given only a path replaces any existing file rather than
				// appending to it.
				outputStream = new StreamWriter(filename);
				
				// Write the header
				outputStream.WriteLine(string.Format(Resources.LevelHeader,
					Settings.Default.FileLevelComment,
					Assembly.GetExecutingAssembly().GetName().Version.ToString(),
					DateTime.Now.ToString(Resources.DateHeaderFormat)));

				// Write the level properties
				outputStream.WriteLine(levelProperties.ToString());

				// Write the entities
				foreach (Actor actor in actors)
				{
					// Write each actor's line, only for ultimate owners.
					if (actor.IsUltimateOwner())
						outputStream.WriteLine(actor.WriteLevelLine());
				}
			}
			catch (Exception exception)
			{
				// Every failure, including one thrown by an actor's WriteLevelLine, is reported as
				// an IOException carrying the file name, with no line detail because writing keeps
				// no line counter.
				string ioExceptionMessage = string.Format("The filename was \"{0}\".", filename);
				ioExceptionMessage += "\n\nSee the inner exception for more information.";
				throw new IOException(ioExceptionMessage, exception);
			}
			finally
			{
				// Closing in finally flushes whatever was written, even when an exception cut the
				// loop short.
				if (outputStream != null)
					outputStream.Close();
			}
		}
	}

	/// <summary>
	/// Maps a bound value to Visible or Collapsed by parsing its text as a boolean.
	/// </summary>
	public class BooleanToVisibility : System.Windows.Data.IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Visibility convertedVisibility = Visibility.Visible;
			try
			{
				// Parses the value's text, so true and false work in any letter case. A null value
				// throws at ToString and any other text fails to parse, and both cases leave the
				// default Visible.
				bool valueAsBool = Boolean.Parse(value.ToString());
				if (valueAsBool)
					convertedVisibility = Visibility.Visible;
				else
					convertedVisibility = Visibility.Collapsed;
			}
			catch (Exception)
			{
				// Eat the exception.
				// Just return Visible.
			}
			return convertedVisibility;
		}
		
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Hands the value back unchanged, with no conversion from Visibility.
			return value;
		}
	}
}
