/*
 * Reads a master list of level file names, then turns a chosen level file into actors and
 * properties on a LevelScreen. LoadLevels must run first, because LoadLevel(int) checks its index
 * against the list it fills. Loading a level clears the screen's actors and player. It then strips
 * comments from each line and hands every non-blank line to all the parse methods, and each of
 * those acts only on lines whose prefix it recognises. Any failure is rethrown as an IOException
 * that names the file and, where possible, the line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;

namespace Impulse
{
	
	//Utility class that loads level files
	static class LevelLoader
	{
		/// <summary>
		/// Holds the file names in the order they appear in the master file, so a level index is
		/// its position among the non-blank lines.
		/// </summary>
		private static List<string> Levels = new List<string>(); //List of available level files
		public static int LevelCount { get { return Levels.Count; } } //Convenience for getting the number of level files

		//Load a specific file into the LevelScreen
		public static void LoadLevel(int levelIndex, LevelScreen levelScreen)
		{
			// With three listed files the valid indexes are 0 to 2, and index 3 throws with the
			// text "between 0 and 2". If LoadLevels has not run, the count is 0, so every index
			// throws and the message reads "between 0 and -1".
			if(levelIndex < LevelCount && levelIndex >= 0)
			{
				LoadLevel(Levels[levelIndex], levelScreen);
			}
			else
			{
				String message = String.Format("Specified level index was out of range. " +
				                               "Supplied was {0}. " +
				                               "Current level files require between 0 and {1}.", levelIndex, LevelCount - 1);
				throw new ArgumentOutOfRangeException("levelIndex", message);
			}
		}

		//Given a level file path, load the level into the LevelScreen
		private static void LoadLevel(String levelFile, LevelScreen levelScreen)
		{
			// These are declared outside the try so the catch block can report the path, line
			// number and line text.
			TextReader reader = null;
			String rawLine = String.Empty;
			String levelPath = String.Empty;
			// Starts at 1 and is raised only after a line has been handled, so during parsing it
			// is the 1-based number of the current line.
			int lineCount = 1;
			try
			{
				// The screen is emptied first, so no actors from an earlier level survive.
				// LevelProperties is not reset here, so any key the file leaves out keeps its
				// previous value.
				levelScreen.Actors.Clear();
				levelScreen.Player = null;
				// The path is the levels directory, a backslash, then the file name from the
				// master list.
				levelPath = Settings.Default.DirectoryLevels + @"\" + levelFile;
				reader = new StreamReader(TitleContainer.OpenStream(levelPath));
				while((rawLine = reader.ReadLine()) != null)
				{
					// Everything from the comment marker onward is dropped, so a line that starts
					// with the marker becomes blank and is skipped.
					int commentIndex = rawLine.IndexOf(Settings.Default.FileLevelComment);
					if(commentIndex > -1) { rawLine = rawLine.Substring(0, commentIndex); }
					rawLine = rawLine.Trim();

					if(!String.IsNullOrWhiteSpace(rawLine))
					{
						//Check for Actors
						parseForExitPads(rawLine, levelScreen);
						// Every line passes through every parser. Each parser checks its own key
						// and ignores the rest, so a line that matches none of them does nothing.
						parseForExitZones(rawLine, levelScreen);
						parseForLaserTurrets(rawLine, levelScreen);
						parseForMines(rawLine, levelScreen);
						parseForMissileTurrets(rawLine, levelScreen);
						parseForPatrollers(rawLine, levelScreen);
						// Properties can appear anywhere in the file, because the current limits
						// are only copied from the initial ones after the loop.
						parseForProperties(rawLine, levelScreen.LevelProperties);
						parseForSeekers(rawLine, levelScreen);
						parseForSpawn(rawLine, levelScreen, levelScreen.LevelProperties);
						parseForWallsAndFences(rawLine, levelScreen);
					}
					lineCount++;
				}
				// This runs after all lines are read, so the current fuel and time limits start
				// from the file's final initial values.
				levelScreen.LevelProperties.FuelLimitCurrent = levelScreen.LevelProperties.FuelLimitInitial;
				levelScreen.LevelProperties.TimeLimitCurrent = levelScreen.LevelProperties.TimeLimitInitial;

                //Add in default walls
                levelScreen.Actors.Add(new Wall(levelScreen, new Line(0, 0, 0, Settings.Default.RenderAspectRatioHeight)));
                // Together with the wall above, these four walls run along the left, top, bottom
                // and right edges of the render area, from (0,0) to (width,height), and are added
                // after the file's own actors.
                levelScreen.Actors.Add(new Wall(levelScreen, new Line(0, 0, Settings.Default.RenderAspectRatioWidth, 0)));
                levelScreen.Actors.Add(new Wall(levelScreen, new Line(0, Settings.Default.RenderAspectRatioHeight, Settings.Default.RenderAspectRatioWidth, Settings.Default.RenderAspectRatioHeight)));
                levelScreen.Actors.Add(new Wall(levelScreen, new Line(Settings.Default.RenderAspectRatioWidth, 0, Settings.Default.RenderAspectRatioWidth, Settings.Default.RenderAspectRatioHeight)));

				//Add the Player
				levelScreen.Player = new Player(levelScreen, levelScreen.LevelProperties.SpawnPoint, Vector2.Zero, levelScreen.LevelProperties.HullImpactRating);
				// The player is created last, so it uses the spawn point and hull impact rating
				// left by the whole file. Without a SPAWN line, the spawn point is whatever
				// LevelProperties already held.
				levelScreen.Actors.Add(levelScreen.Player);
			}
			catch(Exception ex)
			{
				String msg = String.Format("Error reading an individual level file. The filename was \"{0}\".", levelPath);
				// Line details are added only if the file was opened. If the failure happens after
				// the loop, the count is one past the last line and the line text is empty.
				if(reader != null) { msg += String.Format("\n\nThe problem was at line {0}, which reads \"{1}\".", lineCount, rawLine); }
				msg += "\n\nSee the inner exception for more information.";
				// Parse errors such as a bad float.Parse, stream errors and constructor errors all
				// end up here, wrapped with the original as the inner exception.
				throw new IOException(msg, ex);
			}
			finally
			{
				// The reader is closed on both success and failure.
				if(reader != null) { reader.Close(); }
			}
		}

		//Given nothing, parse a file containing level file names and load them into memory
		public static void LoadLevels()
		{
			String levelsPath = String.Empty;
			TextReader reader = null;
			try
			{
				// Any earlier list is discarded, so calling this again reloads from scratch
				// instead of appending.
				Levels.Clear();
				levelsPath = Settings.Default.DirectoryLevels + @"\" + Settings.Default.FileLevels;
				reader = new StreamReader(TitleContainer.OpenStream(levelsPath));
				String rawLine;
				while((rawLine = reader.ReadLine()) != null)
				{
					int commentIndex = rawLine.IndexOf(Settings.Default.FileLevelComment);
					if(commentIndex > -1) { rawLine = rawLine.Substring(0, commentIndex); }
					// Only blank or comment-only lines are skipped. The rest are trimmed and kept
					// as file names, including any duplicates.
					if(!String.IsNullOrWhiteSpace(rawLine)) { Levels.Add(rawLine.Trim()); }
				}
				reader.Close();
			}
			catch(Exception ex)
			{
				String msg = String.Format("Error reading master levels file. The filename was \"{0}\". " +
				                           "See the inner exception for more information.", levelsPath);
				throw new IOException(msg, ex);
			}
			finally
			{
				if(reader != null) { reader.Close(); }
			}
		}

		//Given a raw line and a LevelScreen, add any Exit Pads
		//Data format:
		//EXIT_PAD = x, y, radius
		private static void parseForExitPads(String line, LevelScreen levelScreen)
		{
			if(line.StartsWith(Settings.Default.FileLevelExitPad, StringComparison.InvariantCultureIgnoreCase))
			{
				String[] delimiters = { Settings.Default.FileLevelDelimiterEquals,
				                        Settings.Default.FileLevelDelimiterComma };
				// Splitting on both "=" and "," with empty entries removed makes values[0] the key
				// and the rest the numbers. For "EXIT_PAD = 100, 200, 30" that gives four tokens.
				String[] values = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
				// A line with the wrong number of fields is ignored silently. A field that is not
				// a number makes float.Parse throw, which LoadLevel reports.
				if(values.Length == 4)
				{
					float radius;
					Vector2 position = new Vector2();
					position.X = GeometryHelper.ClampXToScreen(float.Parse(values[1]));
					position.Y = GeometryHelper.ClampYToScreen(float.Parse(values[2]));
					// The radius is kept between twice the player's bounding radius and the render
					// width. If that radius were 10, a file value of 5 would become 20.
					radius = MathHelper.Clamp(float.Parse(values[3]), Settings.Default.PlayerBoundingRadius * 2,
					                          Settings.Default.RenderAspectRatioWidth);
					levelScreen.Actors.Add(new ExitPad(levelScreen, position, radius));
				}
			}
		}

		//Given a raw line and a LevelScreen, add any Exit Zones
		//Data format:
		//EXIT_ZONE = x, y, radius
		private static void parseForExitZones(String line, LevelScreen levelScreen)
		{
			if(line.StartsWith(Settings.Default.FileLevelExitZone, StringComparison.InvariantCultureIgnoreCase))
			{
				String[] delimiters = { Settings.Default.FileLevelDelimiterEquals,
				                        Settings.Default.FileLevelDelimiterComma };
				String[] values = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
				if(values.Length == 4)
				{
					float radius;
					Vector2 position = new Vector2();
					position.X = GeometryHelper.ClampXToScreen(float.Parse(values[1]));
					position.Y = GeometryHelper.ClampYToScreen(float.Parse(values[2]));
					// The minimum radius here is one player bounding radius, not two, and the
					// maximum is half the render height.
					radius = MathHelper.Clamp(float.Parse(values[3]), Settings.Default.PlayerBoundingRadius,
					                          Settings.Default.RenderAspectRatioHeight * 0.5f);
					levelScreen.Actors.Add(new ExitZone(levelScreen, position, radius));
				}
			}
		}

		//Given a raw line and a LevelScreen, add any Laser Turrets
		//Data format:
		//key = x, y, Accuracy, DegreesOff, FiringInterval, ProjectileSpeed
		private static void parseForLaserTurrets(String line, LevelScreen levelScreen)
		{
			if(line.StartsWith(Settings.Default.FileLevelTurretLaser, StringComparison.InvariantCultureIgnoreCase))
			{
				String[] delimiters = { Settings.Default.FileLevelDelimiterEquals,
				                        Settings.Default.FileLevelDelimiterComma };
				String[] values = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
				// The line needs the key plus six numbers.
				if(values.Length == 7)
				{
					Vector2 position = new Vector2();
					position.X = GeometryHelper.ClampXToScreen(float.Parse(values[1]));
					position.Y = GeometryHelper.ClampYToScreen(float.Parse(values[2]));
					// Accuracy is forced into 0 to 1. The other turret values are only kept from
					// going negative.
					float accuracy = MathHelper.Clamp(float.Parse(values[3]), 0, 1);
					float degreesOff = MathHelper.Clamp(float.Parse(values[4]), 0, float.MaxValue);
					float firingInterval = MathHelper.Clamp(float.Parse(values[5]), 0, float.MaxValue);
					float projectileSpeed = MathHelper.Clamp(float.Parse(values[6]), 0, float.MaxValue);
					
					levelScreen.Actors.Add(new LaserTurret(levelScreen, position,
					                                       accuracy, degreesOff, firingInterval, projectileSpeed));
				}
			}
		}

		//Given a raw line and a LevelScreen, add any Mines
		//Data format:
		//MINE = x, y, SpeedLimit
		private static void parseForMines(String line, LevelScreen levelScreen)
		{
			if(line.StartsWith(Settings.Default.FileLevelMine, StringComparison.InvariantCultureIgnoreCase))
			{
				String[] delimiters = { Settings.Default.FileLevelDelimiterEquals,
				                        Settings.Default.FileLevelDelimiterComma };
				String[] values = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
				// The speed limit is optional. With three tokens the mine gets 0, and with four it
				// takes the given value without clamping.
				if(values.Length == 3 || values.Length == 4)
				{
					float speedLimit = 0;
					Vector2 position = new Vector2();
					position.X = GeometryHelper.ClampXToScreen(float.Parse(values[1]));
					position.Y = GeometryHelper.ClampYToScreen(float.Parse(values[2]));
					if(values.Length == 4) { speedLimit = float.Parse(values[3]); }
					levelScreen.Actors.Add(new Mine(levelScreen, position, speedLimit));
				}
			}
		}

		//Given a raw line and a LevelScreen, add any Missile Turrets
		//Data format:
		//key = x, y, Accuracy, DegreesOff, FiringInterval, ProjectileSpeed, Acceleration, TurnRadius, FuelLimit
		private static void parseForMissileTurrets(String line, LevelScreen levelScreen)
		{
			if(line.StartsWith(Settings.Default.FileLevelTurretMissile, StringComparison.InvariantCultureIgnoreCase))
			{
				String[] delimiters = { Settings.Default.FileLevelDelimiterEquals,
				                        Settings.Default.FileLevelDelimiterComma };
				String[] values = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
				// The line needs the key plus nine numbers, in the same order as the constructor's
				// arguments.
				if(values.Length == 10)
				{
					Vector2 position = new Vector2();
					position.X = GeometryHelper.ClampXToScreen(float.Parse(values[1]));
					position.Y = GeometryHelper.ClampYToScreen(float.Parse(values[2]));
					float accuracy = MathHelper.Clamp(float.Parse(values[3]), 0, 1);
					float degreesOff = MathHelper.Clamp(float.Parse(values[4]), 0, float.MaxValue);
					float firingInterval = MathHelper.Clamp(float.Parse(values[5]), 0, float.MaxValue);
					float projectileSpeed = MathHelper.Clamp(float.Parse(values[6]), 0, float.MaxValue);
					float acceleration = MathHelper.Clamp(float.Parse(values[7]), 0, float.MaxValue);
					float turnRadius = MathHelper.Clamp(float.Parse(values[8]), 0, float.MaxValue);
					float fuelLimit = MathHelper.Clamp(float.Parse(values[9]), 0, float.MaxValue);

					levelScreen.Actors.Add(new MissileTurret(levelScreen, position, accuracy, degreesOff, firingInterval,
													           projectileSpeed, acceleration, turnRadius, fuelLimit));
				}
			}
		}

		//Given a raw line and a LevelScreen, add any Patroller
		//Data format:
		//PATROLLER = Speed, X1, Y1..., Xn, Yn
		private static void parseForPatrollers(String line, LevelScreen levelScreen)
		{
			if(line.StartsWith(Settings.Default.FileLevelPatroller, StringComparison.InvariantCultureIgnoreCase))
			{
				String[] delimiters = { Settings.Default.FileLevelDelimiterEquals,
				                        Settings.Default.FileLevelDelimiterComma };
				String[] values = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
				// There are two tokens for the key and speed, then a pair for each node, so an
				// even count of at least 4 means at least one node. "PATROLLER = 5, 10, 20, 30,
				// 40" gives 6 tokens and two nodes, (10,20) and (30,40). An odd count, meaning a
				// coordinate is missing, is ignored.
				if(values.Length >= 4 && values.Length % 2 == 0)
				{
					float speedLimit = MathHelper.Clamp(float.Parse(values[1]), 0, float.MaxValue);

					int nodeCount = (values.Length - 2) / 2;
					Vector2[] nodes = new Vector2[nodeCount];
					for(int i = 0; i < nodeCount; i++)
					{
						float nodeX = GeometryHelper.ClampXToScreen(float.Parse(values[2 + 2 * i]));
						float nodeY = GeometryHelper.ClampYToScreen(float.Parse(values[3 + 2 * i]));
						nodes[i] = new Vector2(nodeX, nodeY);
					}
					levelScreen.Actors.Add(new Patroller(levelScreen, nodes, speedLimit));
				}
			}
		}
		
		//Given a raw line and the LevelProperties, set any properties
		//Data format:
		//KEY = value
		private static void parseForProperties(String line, LevelProperties properties)
		{
			// Unlike the other parsers, this one checks no prefix and splits only on "=", so it
			// sees every non-blank line. Lines with exactly one "=" reach the key comparisons.
			String[] delimiters = { Settings.Default.FileLevelDelimiterEquals };
			String[] values = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
			// The key is compared exactly as split, ignoring case. A line matching no known key
			// changes nothing.
			if(values.Length == 2)
			{
				float preConvertF = 0;
				bool preConvertB = false;
				String key = values[0];
				if(key.Equals(Settings.Default.FileLevelLevelName, StringComparison.OrdinalIgnoreCase) )
				{
					// The name and author take the value text as split, with no number or bool
					// parsing.
					properties.LevelName = values[1];
				}
				if(key.Equals(Settings.Default.FileLevelLevelAuthor, StringComparison.OrdinalIgnoreCase) )
				{
					properties.LevelAuthor = values[1];
				}
				// Numeric keys are set only when the value parses as a float. If a known key has a
				// non-numeric value, the line is skipped without an error.
				if(float.TryParse(values[1], out preConvertF))
				{
					if(key.Equals(Settings.Default.FileLevelFuelLimit, StringComparison.OrdinalIgnoreCase))
					{ properties.FuelLimitInitial = preConvertF; }
					else if(key.Equals(Settings.Default.FileLevelGravityDirection, StringComparison.OrdinalIgnoreCase))
					{ properties.GravityDirection = preConvertF; }
					else if(key.Equals(Settings.Default.FileLevelGravityStrength, StringComparison.OrdinalIgnoreCase))
					{ properties.GravityStrength = preConvertF; }
					else if(key.Equals(Settings.Default.FileLevelTerminalVelocity, StringComparison.OrdinalIgnoreCase))
					{ properties.TerminalVelocity = preConvertF; }
					else if(key.Equals(Settings.Default.FileLevelDragCoefficient, StringComparison.OrdinalIgnoreCase))
					{ properties.DragCoefficient = preConvertF; }
					else if(key.Equals(Settings.Default.FileLevelThrusterStrength, StringComparison.OrdinalIgnoreCase))
					{ properties.ThrusterStrength = preConvertF; }
					else if(key.Equals(Settings.Default.FileLevelTimeLimit, StringComparison.OrdinalIgnoreCase))
					{ properties.TimeLimitInitial = preConvertF; }
					else if(key.Equals(Settings.Default.FileLevelBounceElasticity, StringComparison.OrdinalIgnoreCase))
                    { properties.BounceElasticity = preConvertF; }
                    else if (key.Equals(Settings.Default.FileLevelHullImpactRating, StringComparison.OrdinalIgnoreCase))
                    { properties.HullImpactRating = preConvertF; }
				}
				// bool.TryParse accepts only "true" or "false", ignoring case, so numeric values
				// never reach these keys.
				if(bool.TryParse(values[1], out preConvertB))
				{
					if(key.Equals(Settings.Default.FileLevelIsFuelLimit, StringComparison.OrdinalIgnoreCase))
					{ properties.IsFuelLimit = preConvertB; }
					else if(key.Equals(Settings.Default.FileLevelIsTimeLimit, StringComparison.OrdinalIgnoreCase))
					{ properties.IsTimeLimit = preConvertB; }
				}
			}
		}

		//Given a raw line and a LevelScreen, add any Seekers
		//Data format:
		//SEEKER = SpeedLimit, x, y
		private static void parseForSeekers(String line, LevelScreen levelScreen)
		{
			if(line.StartsWith(Settings.Default.FileLevelSeeker, StringComparison.InvariantCultureIgnoreCase))
			{
				String[] delimiters = { Settings.Default.FileLevelDelimiterEquals,
				                        Settings.Default.FileLevelDelimiterComma };
				String[] values = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
				// The order differs from other actors: the speed limit comes first, then x and y.
				if(values.Length == 4)
				{
					Vector2 position = Vector2.Zero;
					float speedLimit = MathHelper.Clamp(float.Parse(values[1]), 0, float.MaxValue);
					position.X = GeometryHelper.ClampXToScreen(float.Parse(values[2]));
					position.Y = GeometryHelper.ClampYToScreen(float.Parse(values[3]));
					levelScreen.Actors.Add(new Seeker(levelScreen, position, speedLimit));
				}
			}
		}

		//Given a raw line, parse
		//Data format:
		//SPAWN = x, y
		private static void parseForSpawn(String line, LevelScreen levelScreen, LevelProperties properties)
		{
			if(line.StartsWith(Settings.Default.FileLevelSpawn, StringComparison.InvariantCultureIgnoreCase))
			{
				String[] delimiters = { Settings.Default.FileLevelDelimiterEquals,
				                        Settings.Default.FileLevelDelimiterComma };
				String[] values = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
				if(values.Length == 3)
				{
					// Both coordinates are overwritten below, so the default only gives the
					// starting value of the struct.
					Vector2 position = Settings.Default.DefaultLevelSpawn;
					position.X = GeometryHelper.ClampXToScreen(float.Parse(values[1]));
					position.Y = GeometryHelper.ClampYToScreen(float.Parse(values[2]));
					// If several SPAWN lines appear, the last valid one wins.
					properties.SpawnPoint = position;
				}
			}
		}

		//Given a raw line, parse and add any Walls or Fences to the LevelScreen
		//Data format:
		// One of
		//WALL = x1, y1, x2, y2
		//  or
		//FENCE = x1, y1, x2, y2
		private static void parseForWallsAndFences(String line, LevelScreen levelScreen)
		{
			if(line.StartsWith(Settings.Default.FileLevelWall, StringComparison.InvariantCultureIgnoreCase) ||
			   line.StartsWith(Settings.Default.FileLevelFence, StringComparison.InvariantCultureIgnoreCase))
			{
				String[] delimiters = { Settings.Default.FileLevelDelimiterEquals,
				                        Settings.Default.FileLevelDelimiterComma };
				String[] values = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
				// Both endpoints are clamped to the screen separately, so a segment that runs past
				// an edge is shortened, not dropped.
				if(values.Length == 5)
				{
					Line line2D = new Line();
					line2D.PointAX = GeometryHelper.ClampXToScreen(float.Parse(values[1]));
					line2D.PointAY = GeometryHelper.ClampYToScreen(float.Parse(values[2]));
					line2D.PointBX = GeometryHelper.ClampXToScreen(float.Parse(values[3]));
					line2D.PointBY = GeometryHelper.ClampYToScreen(float.Parse(values[4]));
					// The wall prefix is checked first, so a line that matched both prefixes would
					// become a Wall.
					if(line.StartsWith(Settings.Default.FileLevelWall, StringComparison.InvariantCultureIgnoreCase))
					{ levelScreen.Actors.Add(new Wall(levelScreen, line2D)); }
					else
					{ levelScreen.Actors.Add(new Fence(levelScreen, line2D)); }
				}
			}
		}
	}
}
