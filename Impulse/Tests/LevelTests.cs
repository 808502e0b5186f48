/*
 * Runs the shipped levels through GameDriver to check loading, winning, failing and hazards. Most
 * tests start a level with StartLevel, which presses F12 to leave the intro. They then either step
 * frames until a condition holds, or set the ship's position and velocity directly before
 * stepping. Saved progress is read from a new Settings instance rather than from Settings.Default.
 * Private fields, such as a patroller's loop flag and a level's particle queue, are read through
 * GameDriver.Get.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Impulse.Tests
{
    public class LevelTests
    {
        [Fact]
        public void EveryShippedLevelLoadsItsActorsAndProperties()
        {
            using (GameDriver driver = new GameDriver())
            {
                // Three levels are shipped; the loop loads each one with ChangeScreenState alone,
                // without leaving its intro, which is enough to read its actors.
                Assert.Equal(3, LevelLoader.LevelCount);
                HashSet<ActorType> types = new HashSet<ActorType>();
                List<bool> patrollerLoops = new List<bool>();
                for (int i = 0; i < LevelLoader.LevelCount; i++)
                {
                    driver.Game.ChangeScreenState(ScreenState.Level, i);
                    foreach (Actor actor in driver.Level.Actors)
                    {
                        types.Add(actor.ActorType);
                        // The loop flags of all patrollers are gathered; afterwards the levels
                        // together must hold at least one looping and one non-looping patroller.
                        if (actor is Patroller)
                        {
                            patrollerLoops.Add(GameDriver.Get<bool>(actor, "m_loops"));
                        }
                    }
                    // Each level must hold exactly one player.
                    Assert.Equal(1, driver.Level.Actors.Count(a => a.ActorType == ActorType.Player));
                }

                // Superset lets the levels use other types as well, but every type listed here
                // must appear somewhere.
                Assert.Superset(new HashSet<ActorType> { ActorType.Wall, ActorType.Fence, ActorType.Mine, ActorType.Patroller, ActorType.Seeker,
                    ActorType.LaserTurret, ActorType.MissileTurret, ActorType.ExitPad, ActorType.ExitZone, ActorType.Player }, types);
                Assert.Contains(true, patrollerLoops);
                Assert.Contains(false, patrollerLoops);

                // Index 1 is Touchdown; each value read from its file is compared, and the player
                // must start at (2, 2).
                driver.Game.ChangeScreenState(ScreenState.Level, 1);
                LevelProperties properties = driver.Level.LevelProperties;
                Assert.Equal("Touchdown", properties.LevelName);
                Assert.Equal("Impulse Team", properties.LevelAuthor);
                Assert.True(properties.IsTimeLimit);
                Assert.Equal(90f, properties.TimeLimitCurrent);
                Assert.True(properties.IsFuelLimit);
                Assert.Equal(30f, properties.FuelLimitCurrent);
                Assert.Equal(3f, properties.ThrusterStrength);
                Assert.Equal(2.5f, properties.HullImpactRating);
                Assert.Equal(0.6f, properties.BounceElasticity);
                Assert.Equal(0.6f, properties.GravityStrength);
                Assert.Equal(0.5f, properties.GravityDirection);
                Assert.Equal(4f, properties.TerminalVelocity);
                Assert.Equal(0.2f, properties.DragCoefficient);
                Assert.Equal(new Vector2(2, 2), driver.Level.Player.Displacement);
            }
        }

        /// <summary>
        /// In normal play, winning level 0 saves 2 as the highest level; in cheat mode, the saved
        /// value must stay at 1.
        /// </summary>
        [Theory]
        [InlineData(false, 2)]
        [InlineData(true, 1)]
        public void WinningTheFirstLevelOpensTheNextAndSavesProgressOutsideCheatMode(bool cheatMode, int savedHighestLevel)
        {
            using (GameDriver driver = new GameDriver(cheatMode))
            {
                LevelScreen level = driver.StartLevel(0);
                // Level 0 must be won without any input within 600 frames; the loop stops as soon
                // as Victory is set.
                for (int frame = 0; frame < 600 && !level.Victory; frame++)
                {
                    driver.Step();
                }
                Assert.True(level.Victory);

                // After the victory, one key press must move on to the next level, Touchdown.
                driver.Press(Microsoft.Xna.Framework.Input.Keys.F12);

                Assert.Equal(ScreenState.Level, driver.State);
                Assert.Equal("Touchdown", driver.Level.LevelProperties.LevelName);
                Assert.Equal(savedHighestLevel, new Settings().HighestLevel);
            }
        }

        [Fact]
        public void WinningTheLastLevelLeadsToTheCreditsWithCongratulations()
        {
            using (GameDriver driver = new GameDriver())
            {
                LevelScreen level = driver.StartLevel(LevelLoader.LevelCount - 1);
                // Victory is set directly, so the key press alone leads on from the last level.
                level.Victory = true;
                driver.Press(Microsoft.Xna.Framework.Input.Keys.F12);

                Assert.Equal(ScreenState.Credits, driver.State);
                Assert.True(GameDriver.Get<bool>(GameDriver.Get<CreditsScreen>(driver.Game, "m_creditsScreen"), "m_congrats"));
                // Winning the last level must leave the saved highest level at 1.
                Assert.Equal(1, new Settings().HighestLevel);
            }
        }

        [Fact]
        public void ALevelLineThatCannotBeParsedEndsInAnIOExceptionNamingTheFileAndLine()
        {
            using (GameDriver driver = new GameDriver())
            {
                LevelScreen level = driver.StartLevel(0);
                // The first two lines of this file are a comment and a valid property, so the
                // unparsable x sits on its third line, which the message must name.
                File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Levels", "broken.txt"), "# a comment\nLevelName=Broken\nWall=1,2,x,4\n");
                // LoadLevel is private, so it is called through reflection, which wraps anything
                // it throws in a TargetInvocationException.
                MethodInfo load = typeof(LevelLoader).GetMethod("LoadLevel", BindingFlags.NonPublic | BindingFlags.Static);

                TargetInvocationException thrown = Assert.Throws<TargetInvocationException>(() => load.Invoke(null, new object[] { "broken.txt", level }));

                // The loader's IOException must carry the file name, the line's number and text,
                // and the FormatException as its cause.
                IOException error = Assert.IsType<IOException>(thrown.InnerException);
                Assert.Contains("broken.txt", error.Message);
                Assert.Contains("line 3, which reads \"Wall=1,2,x,4\"", error.Message);
                Assert.IsType<FormatException>(error.InnerException);
            }
        }

        /// <summary>
        /// At a downward speed of 4.5 the ship must be destroyed within 30 frames; at 2 it must
        /// bounce, seen as its vertical velocity turning negative.
        /// </summary>
        [Theory]
        [InlineData(4.5f, true)]
        [InlineData(2f, false)]
        public void TheShipCrashesAboveItsHullRatingAndBouncesBelowIt(float speed, bool crashes)
        {
            using (GameDriver driver = new GameDriver())
            {
                LevelScreen level = driver.StartLevel(0);
                level.Player.Displacement = new Vector2(12, 4.5f);
                level.Player.Velocity = new Vector2(0, speed);

                bool bounced = false;
                // Stepping stops once the ship is destroyed, so nothing after the crash can count
                // as a bounce.
                for (int frame = 0; frame < 30 && !level.Player.Destroyed; frame++)
                {
                    driver.Step();
                    bounced |= level.Player.Velocity.Y < 0;
                }

                Assert.Equal(crashes, level.Player.Destroyed);
                Assert.Equal(!crashes, bounced);
            }
        }

        [Fact]
        public void RunningOutOfTimeDestroysTheShipAndAFreshKeyRestartsTheLevel()
        {
            using (GameDriver driver = new GameDriver())
            {
                LevelScreen level = driver.StartLevel(1);
                // Nearly no time is left, so a few frames run it out.
                level.LevelProperties.TimeLimitCurrent = 0.01f;
                driver.Step(3);
                Assert.True(level.Player.Destroyed);

                // A fresh press after the ship's loss must restart the level, with the ship whole
                // and the time back at Touchdown's 90, compared to one decimal place.
                driver.Press(Microsoft.Xna.Framework.Input.Keys.F12);

                Assert.False(level.Player.Destroyed);
                Assert.Equal(90f, level.LevelProperties.TimeLimitCurrent, 1);
            }
        }

        [Fact]
        public void ALaserTurretKillsTheShipInTheOpenButNotBehindAWall()
        {
            using (GameDriver driver = new GameDriver())
            {
                // The turret at (8, 5) faces west; the wall from (6, 2) to (6, 9) lies between it and (3, 5).
                LevelScreen level = driver.StartLevel(0);
                // Shoot is called directly rather than by stepping frames, so each shot happens
                // exactly where the test puts the ship.
                LaserTurret turret = new LaserTurret(level, new Vector2(8, 5), 0.75f, 0, 1, 1);

                // From behind the wall the shot must miss, and at (7, 5), between the wall and the
                // turret, it must hit. The miss comes first so that the ship is still intact for
                // the second shot.
                level.Player.Displacement = new Vector2(3, 5);
                turret.Shoot();
                Assert.False(level.Player.Destroyed);

                level.Player.Displacement = new Vector2(7, 5);
                turret.Shoot();
                Assert.True(level.Player.Destroyed);
            }
        }

        [Fact]
        public void ThrustWithThePointerOnTheShipsCentreLeavesItsVelocityANumber()
        {
            using (GameDriver driver = new GameDriver())
            {
                LevelScreen level = driver.StartLevel(0);
                // The pointer goes to the screen's centre and the ship to the level point under
                // it, so the line from ship to pointer has zero length; one frame of attract must
                // not make either velocity component NaN.
                Mouse.SetPosition(640, 360);
                level.Player.Displacement = level.Camera.PixelsToProjection(new Vector2(640, 360));
                level.Player.Velocity = Vector2.Zero;

                List<Keys> keys = GameDriver.Get<List<Keys>>(typeof(Keyboard), "_keys");
                keys.Add(Settings.Default.KeyAttract);
                driver.Step();
                keys.Remove(Settings.Default.KeyAttract);

                Assert.False(float.IsNaN(level.Player.Velocity.X) || float.IsNaN(level.Player.Velocity.Y));
            }
        }

        [Fact]
        public void TrimmedParticlesAreForgottenOnceDeadAndWhenTheLevelRestarts()
        {
            using (GameDriver driver = new GameDriver())
            {
                // Particle rendering is switched from the driver's 0 to 1 before the level starts.
                Settings.Default.ParticleRendering = 1;
                LevelScreen level = driver.StartLevel(0);
                Queue<Particle> particles = GameDriver.Get<Queue<Particle>>(level, "m_particles");
                List<Keys> keys = GameDriver.Get<List<Keys>>(typeof(Keyboard), "_keys");
                Mouse.SetPosition(1200, 100);

                // Attract is held for 20 frames, then released for 60, then held for one more
                // frame. After that, every particle left in the queue must still be alive.
                keys.Add(Settings.Default.KeyAttract);
                driver.Step(20);
                keys.Remove(Settings.Default.KeyAttract);
                driver.Step(60);
                keys.Add(Settings.Default.KeyAttract);
                driver.Step();
                keys.Remove(Settings.Default.KeyAttract);
                Assert.NotEmpty(particles);
                Assert.All(particles, p => Assert.False(p.Destroyed));

                // Losing the ship and pressing a key restarts the level, which must empty the
                // queue.
                level.Player.DestroyExplosively();
                driver.Press(Keys.F12);
                Assert.Empty(particles);
            }
        }
    }
}
