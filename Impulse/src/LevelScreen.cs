#region


using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


#endregion


namespace Impulse
{
    /// <summary>
    /// The screen on which a single level is played.
    /// </summary>
    class LevelScreen
    {
        /// <summary>
        /// The properties of the current level. The LevelProperties object is never replaced by another instance during runtime.
        /// </summary>
        private LevelProperties m_levelProperties = new LevelProperties();
        /// <summary>
        /// The list of game objects.
        /// </summary>
        private List<Actor> m_actors = new List<Actor>();
        /// <summary>
        /// The list of game objects to add. Once the update call has completed, all game objects in this list are moved over to m_actors.
        /// </summary>
        private List<Actor> m_newActors = new List<Actor>();
        /// <summary>
        /// If particle rendering is set to the trimming mode, individual particles are assigned to particles at the time they are created by me.
        /// This way, when particle rendering is slow, the oldest particles are removed first.
        /// </summary>
        private Queue<Particle> m_particles = new Queue<Particle>();
        /// <summary>
        /// When trimming mode is used, the number of particles rendered is limited. When a particle is added, and m_particles already has more than this variable says, the oldest particle is destroyed.
        /// So when particle rendering is too slow, this is supposed to equilibrate the particle rendering demands. This variable is incremented in the update function, if cpu time permits.
        /// </summary>
        private int m_maxParticlesRendered = int.MaxValue;        
        /// <summary>
        /// As instance of the main class that governs everything.
        /// </summary>
        private ImpulseGame m_game;        
        /// <summary>
        /// Is true when the level starts, but also when the game is paused. Pausing can be caused by the pause key or loss of focus.
        /// </summary>
        private bool m_paused = true;
        /// <summary>
        /// The graphics device manager handles all things TV, such as screen resolution, full-screen or not, and so on.
        /// It is also instrumental to steering the device when rendering.
        /// </summary>
        private GraphicsDeviceManager m_graphics;
        /// <summary>
        /// Is used to render textures.
        /// </summary>
        private SpriteBatch m_spriteBatch;
        /// <summary>
        /// Used to render text.
        /// </summary>
        private SpriteFont m_font;
        /// <summary>
        /// This is the line batch used to render all lines the game shows on screen.
        /// </summary>
        private LineBatch m_lineBatch;
        /// <summary>
        /// I need to keep a reference to this because it is instrumental in calculating positions.
        /// </summary>
        private Camera m_camera;
        public Camera Camera
        {
             get
             {
                 return m_camera;
             }
        }
        /// <summary>
        /// This is the state of the keyboard in the last update cycle.
        /// </summary>
        private KeyboardState m_oldKeyboardState = Keyboard.GetState();
        /// <summary>
        /// This is the state of the mouse in the last update cycle.
        /// </summary>
        private MouseState m_oldMouseState = Mouse.GetState();
        /// <summary>
        /// This keeps track whether thrust inputs were in effect in the last update cycle.
        /// If the player is thrusting only on application startup or resuming after pause, these inputs are ignored. Otherwise, the vehicle would instantly explode when you start a level.
        /// </summary>
        private bool m_ignoreControlAttractiveThrust = true;
        public bool IgnoreControlAttractiveThrust
        {
             get
             {
                 return m_ignoreControlAttractiveThrust;
             }
             set
             {
                 m_ignoreControlAttractiveThrust = value;
             }
        }
        /// <summary>
        /// This keeps track whether thrust inputs were in effect in the last update cycle.
        /// If the player is thrusting only on application startup or resuming after pause, these inputs are ignored. Otherwise, the vehicle would instantly explode when you start a level.
        /// </summary>
        private bool m_ignoreControlRepulsiveThrust = true;
        public bool IgnoreControlRepulsiveThrust
        {
            get
            {
                return m_ignoreControlRepulsiveThrust;
            }
            set
            {
                m_ignoreControlRepulsiveThrust = value;
            }
        }
        /// <summary>
        /// This gives acccess to the list of all actors that are in the game. Because I add items to it from an enumeration, it can not be manipulated at any time, but only after the main game update call is finished.
        /// That's the reason I do this job elsewhere, so scripts don't have to worry how and when to do this.
        /// </summary>
        public List<Actor> Actors
        {
            get
            {
                return m_actors;
            }
        }
        /// <summary>
        /// This allows access to the graphics device manager.
        /// </summary>
        public GraphicsDeviceManager Graphics
        {
            get
            {
                return m_graphics;
            }
        }
        public LevelProperties LevelProperties
        {
            get
            {
                return m_levelProperties;
            }
        }
        /// <summary>
        /// This is my player character.
        /// </summary>
        public Player Player
        {
            get
            {
                return m_player;
            }
            set
            {
                // Only an object whose runtime type name is exactly "Player" is accepted, so a
                // subclass of Player is rejected as well. Null is allowed and clears the player,
                // but DrawHud, Update and Draw dereference m_player without a null check.
                if (value == null || value.GetType().Name == "Player")
                {
                    m_player = value;
                }
                else
                {
                    // Any other type is reported with a TypeLoadException that carries no message,
                    // rather than with an ArgumentException.
                    throw new TypeLoadException();
                }
            }
        }
        /// <summary>
        /// Whether the game was running slowly in the last update cycle.
        /// </summary>
        private bool m_runningSlowly = false;
        public bool RunningSlowly
        {
            get
            {
                return m_runningSlowly;
            }
        }
        /// <summary>
        /// Is set to true when the game is won.
        /// </summary>
        private bool m_victory = false;
        public bool Victory
        {
            get
            {
                return m_victory;
            }
            set
            {
                m_victory = value;
            }
        }
        /// <summary>
        /// When particle rendering is in trimming mode, this is a timer that increments the max number of particles rendered.
        /// </summary>
        private float m_lastParticleRenderIncrement = 0f;
        /// <summary>
        /// The font scale of the in-game hud text.
        /// It is calculated from the back buffer height, the font level scale from the settings and the measured pixel height of the font.
        /// </summary>
        private float m_fontScale = 1f;
        /// <summary>
        /// When the game starts, this is false and the pause screen shows "push any key" rather than "press any key to continue", signalling that the level has not yet begun.
        /// </summary>
        private bool m_levelStarted = false;
        /// <summary>
        /// The index of the level being played, starting at zero.
        /// </summary>
        private int m_level;
        /// <summary>
        /// When this is true, completing the level does not change the highest level reached.
        /// </summary>
        private bool m_cheatMode;
        /// <summary>
        /// This is the player character. At least for now, only one player character is in the game.
        /// </summary>
        private Player m_player;
        public LevelScreen(ImpulseGame game, GraphicsDeviceManager graphics, SpriteBatch spriteBatch, LineBatch lineBatch, SpriteFont font, int level, bool cheatMode)
        {
            m_game = game;
            m_graphics = graphics;
            m_spriteBatch = spriteBatch;
            m_lineBatch = lineBatch;
            m_font = font;
            m_level = level;
            m_cheatMode = cheatMode;
            // ResetLevel needs every field assigned above it, because it measures text with m_font
            // and reads the back buffer size from m_graphics. It also leaves m_paused at its
            // initial true, so a level always opens on the intro pause screen.
            ResetLevel();
        }
        /// <summary>
        /// Draws all actors.
        /// </summary>
        private void DrawActors()
        {
            foreach(Actor actor in m_actors)
            {
                if (!actor.Destroyed)
                {
                    actor.Draw(m_lineBatch);
                }
            }
        }        
        /// <summary>
        /// Draws the in-game hud, which means fuel/speed/time left indicators.
        /// </summary>
        public void DrawHud()
        {
            // Losing focus is treated like pausing. While the window is inactive, the pause
            // listing is drawn in place of the hud, even if m_paused has not been set yet.
            if (!m_paused && m_game.IsActive)
            {
                DrawMouseCursor();                
                /*
                 * FUEL
                 */
                if (m_levelProperties.IsFuelLimit)
                {
                    string fuelString = string.Format(StringTable.HudFuelFormat, m_levelProperties.FuelLimitCurrent);
                    m_spriteBatch.DrawString(m_font, fuelString, Vector2.Zero, Settings.Default.LevelTextColour, 0f, new Vector2(0.1f, 0.1f), m_fontScale, SpriteEffects.None, 1f);
                }
                /*
                 * SPEED
                 */
                Color speedColour = Settings.Default.LevelTextColour;
                // The speed turns to the warning colour once it exceeds the hull impact rating. At
                // exactly the rating it stays the normal colour.
                if (m_player.Velocity.Length() > m_levelProperties.HullImpactRating)
                {
                    speedColour = Settings.Default.LevelTextColourWarn;
                }
                string speedString = string.Format(StringTable.HudSpeed, m_player.Velocity.Length());
                // The width is measured on a run of '0' characters of the same length, not on the
                // real text. This keeps the centred position from jittering as the digits change,
                // since the position then depends only on the string length. For example, a
                // 9-character string on a 1280-pixel buffer sits at 640 minus half the width of
                // "000000000".
                float posX = m_graphics.PreferredBackBufferWidth * 0.5f - (m_font.MeasureString(new string('0', speedString.Length)).X * m_fontScale) * 0.5f;
                m_spriteBatch.DrawString(m_font, speedString, new Vector2(posX, 0f), speedColour, 0f, new Vector2(0.1f, 0.1f), m_fontScale, SpriteEffects.None, 1f);
                /*
                 * TIME LIMIT
                 */
                if (m_levelProperties.IsTimeLimit)
                {
                    TimeSpan timeLeft = TimeSpan.FromSeconds(m_levelProperties.TimeLimitCurrent);
                    string timeString = string.Format(StringTable.HudTimeFormat, timeLeft.Hours > 0 ? timeLeft.Hours + ":" : string.Empty, timeLeft.Minutes, timeLeft);
                    // The time text is right-aligned to the buffer edge. It uses the same zero-run
                    // width, so its left edge moves only when the number of characters changes.
                    posX = m_graphics.PreferredBackBufferWidth - m_font.MeasureString(new string('0', timeString.Length)).X * m_fontScale;
                    m_spriteBatch.DrawString(m_font, timeString, new Vector2(posX, 0f), Settings.Default.LevelTextColour, 0f, new Vector2(0.1f, 0.1f), m_fontScale, SpriteEffects.None, 1f);
                }
                /*
                 * GAME OVER VICTORY
                 */
                if (m_victory)
                {
                    string gameOverString = StringTable.GameOverVictory;
                    Vector2 strSize = m_font.MeasureString(gameOverString);
                    Vector2 strPos = new Vector2();
                    strPos.X = m_graphics.PreferredBackBufferWidth * 0.5f - (strSize.X * m_fontScale * 0.5f);
                    strPos.Y = m_graphics.PreferredBackBufferHeight * 0.5f - (strSize.Y * m_fontScale * 0.5f);
                    m_spriteBatch.DrawString(m_font, gameOverString, strPos, Settings.Default.LevelTextColour, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
                }
                /*
                 * GAME OVER NORMAL
                 */
                if (!m_victory && m_player.Destroyed)
                {
                    string gameOverString;
                    // A time limit that has run out is reported as a timeout. A time limit with
                    // time left, or no time limit at all, is reported as a normal loss.
                    if (m_levelProperties.IsTimeLimit && m_levelProperties.TimeLimitCurrent <= 0f)
                    {
                        gameOverString = StringTable.GameOverTime;
                    }
                    else
                    {
                        gameOverString = StringTable.GameOverNormal;
                    }
                    Vector2 strSize = m_font.MeasureString(gameOverString);
                    Vector2 strPos = new Vector2();
                    strPos.X = m_graphics.PreferredBackBufferWidth * 0.5f - (strSize.X * m_fontScale * 0.5f);
                    strPos.Y = m_graphics.PreferredBackBufferHeight * 0.5f - (strSize.Y * m_fontScale * 0.5f);
                    m_spriteBatch.DrawString(m_font, gameOverString, strPos, Settings.Default.LevelTextColour, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
                }
            }
            else
            {
                DrawPaused();
            }
        }        
        /// <summary>
        /// Draws a custom mouse cursor.
        /// </summary>
        private void DrawMouseCursor()
        {
            Vector2 a, b;
            bool attr = ActorHelper.IsControlThrustAttractive();
            bool rep = ActorHelper.IsControlThrustRepulsive();
            Color cursorColourLeft = Settings.Default.CursorColourMid;
            Color cursorColourRight = Settings.Default.CursorColourMid;
            //color is mid in all other cases
            if (ActorHelper.IsControlSuicide())
            {
                cursorColourLeft = Settings.Default.CursorColourSuicide;
                cursorColourRight = Settings.Default.CursorColourSuicide;
            }
            else if (attr && !rep && Settings.Default.AllowTwoToneGradients)
            {
                cursorColourLeft = Settings.Default.CursorColourLow;
                cursorColourRight = Settings.Default.CursorColourHigh;
            }
            else if (rep && !attr && Settings.Default.AllowTwoToneGradients)
            {
                cursorColourLeft = Settings.Default.CursorColourHigh;
                cursorColourRight = Settings.Default.CursorColourLow;
            }
            else if (rep || attr)
            {
                if (!Settings.Default.AllowTwoToneGradients)
                {
                    cursorColourLeft = Settings.Default.CursorColourHigh;
                    cursorColourRight = Settings.Default.CursorColourHigh;
                }
            }
            // The mouse position is converted into projection space, the same space the line batch
            // draws in.
            Vector2 posPixels = m_camera.PixelsToProjection(new Vector2(Mouse.GetState().X, Mouse.GetState().Y));
            // Each arm length is divided by the zoom level so the cursor keeps the same on-screen
            // size at any zoom. Each arm runs from 0.1 to 0.5 cursor sizes away from the centre,
            // which leaves a gap in the middle.
            a = new Vector2(posPixels.X - 0.5f * Settings.Default.CursorSize / m_camera.ZoomLevel, posPixels.Y);
            b = new Vector2(posPixels.X - 0.1f * Settings.Default.CursorSize / m_camera.ZoomLevel, posPixels.Y);
            m_lineBatch.DrawLine(a, b, cursorColourLeft, cursorColourRight);

            a = new Vector2(posPixels.X + 0.5f * Settings.Default.CursorSize / m_camera.ZoomLevel, posPixels.Y);
            b = new Vector2(posPixels.X + 0.1f * Settings.Default.CursorSize / m_camera.ZoomLevel, posPixels.Y);
            m_lineBatch.DrawLine(a, b, cursorColourLeft, cursorColourRight);

            a = new Vector2(posPixels.X, posPixels.Y - 0.5f * Settings.Default.CursorSize / m_camera.ZoomLevel);
            b = new Vector2(posPixels.X, posPixels.Y - 0.1f * Settings.Default.CursorSize / m_camera.ZoomLevel);
            m_lineBatch.DrawLine(a, b, cursorColourLeft, cursorColourRight);
            a = new Vector2(posPixels.X, posPixels.Y + 0.5f * Settings.Default.CursorSize / m_camera.ZoomLevel);
            b = new Vector2(posPixels.X, posPixels.Y + 0.1f * Settings.Default.CursorSize / m_camera.ZoomLevel);
            m_lineBatch.DrawLine(a, b, cursorColourLeft, cursorColourRight);
        }        
        private void DrawPaused()
        {
            // Both coordinates are taken from the buffer height, so the left margin scales with
            // height and not with width.
            Vector2 pos = new Vector2(m_graphics.PreferredBackBufferHeight * 0.1f, m_graphics.PreferredBackBufferHeight * 0.05f);
            // Line spacing comes from the height of a single glyph at the hud font scale,
            // multiplied by the configured vertical spacing factor.
            float spacing = m_font.MeasureString("0").Y * m_fontScale * Settings.Default.PauseScreenItemSpacingVertical;
            // The title and the "continue" prompt appear only after the level has started once.
            // Before that, the intro prompt is drawn at the bottom instead.
            if (m_levelStarted)
            {
                m_spriteBatch.DrawString(m_font, StringTable.PauseTitle, pos, Settings.Default.LevelTextColour, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
                pos.Y += spacing;
                m_spriteBatch.DrawString(m_font, StringTable.PausePushAnyKeyContinue, pos, Settings.Default.LevelTextColour, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
                pos.Y += spacing;
                pos.Y += spacing;
            }
            // m_level is zero-based, so one is added to show the level number. Level index 0 is
            // shown as level 1.
            m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelNumber, m_level + 1), pos, Settings.Default.LevelTextColour, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            pos.Y += spacing;
            m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelName, m_levelProperties.LevelName), pos, Settings.Default.LevelTextColour, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            pos.Y += spacing;
            m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelAuthor, m_levelProperties.LevelAuthor), pos, Settings.Default.LevelTextColour, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            pos.Y += spacing;
            pos.Y += spacing;
            if (m_levelProperties.IsTimeLimit)
            {
                m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelPropertyTimeLimit, m_levelProperties.TimeLimitInitial), pos, Settings.Default.LevelTextColourDull, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            }
            else
            {
                m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelPropertyTimeLimit, StringTable.PauseUnlimited), pos, Settings.Default.LevelTextColourDull, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            }
            pos.Y += spacing;
            pos.Y += spacing;
            m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelPropertyThrusterStrength, m_levelProperties.ThrusterStrength), pos, Settings.Default.LevelTextColourDull, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            pos.Y += spacing;
            if (m_levelProperties.IsFuelLimit)
            {
                m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelPropertyFuelLimit, m_levelProperties.FuelLimitInitial), pos, Settings.Default.LevelTextColourDull, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            }
            else
            {
                m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelPropertyFuelLimit, StringTable.PauseUnlimited), pos, Settings.Default.LevelTextColourDull, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            }
            pos.Y += spacing;
            pos.Y += spacing;
            m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelPropertyHullImpactRating, m_levelProperties.HullImpactRating), pos, Settings.Default.LevelTextColourDull, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            pos.Y += spacing;
            // Elasticity is shown as a percentage, so a stored value of 0.8 displays as 80.
            m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelPropertyBounceElasticity, (m_levelProperties.BounceElasticity * 100f)), pos, Settings.Default.LevelTextColourDull, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            pos.Y += spacing;
            pos.Y += spacing;
            m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelPropertyGravityStrength, m_levelProperties.GravityStrength), pos, Settings.Default.LevelTextColourDull, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            pos.Y += spacing;
            // The gravity direction is stored as a fraction of a full turn and shown in degrees,
            // so a stored value of 0.25 displays as 90.
            m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelPropertyGravityDirection, (m_levelProperties.GravityDirection * 360f)), pos, Settings.Default.LevelTextColourDull, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            pos.Y += spacing;
            pos.Y += spacing;
            m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelPropertyDragCoefficient, m_levelProperties.DragCoefficient), pos, Settings.Default.LevelTextColourDull, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            pos.Y += spacing;
            m_spriteBatch.DrawString(m_font, string.Format(StringTable.PauseLevelPropertyTerminalVelocity, m_levelProperties.TerminalVelocity), pos, Settings.Default.LevelTextColourDull, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            pos.Y += spacing;
            pos.Y += spacing;
            if (!m_levelStarted)
            {
                m_spriteBatch.DrawString(m_font, StringTable.PausePushAnyKeyIntro, pos, Settings.Default.LevelTextColour, 0f, Vector2.Zero, m_fontScale, SpriteEffects.None, 1f);
            }
        }
        /// <summary>
        /// Clears the screen and draws the actors and the camera view, unless the game is paused.
        /// </summary>
        /// <param name="gameTime">Gives the time elapsed since the last call.</param>
        public void Draw(GameTime gameTime)
        {
            m_graphics.GraphicsDevice.Clear(Settings.Default.BackgroundColour);
            // Losing focus sets m_paused, so the game stays paused after focus returns. It only
            // resumes when a key is freshly pressed in Update.
            if (!m_game.IsActive)
            {
                m_paused = true;
            }            
            if (!m_paused && m_game.IsActive)
            {
                DrawActors();                
                // The camera follows the player's displacement and is drawn after the actors.
                m_camera.Draw(m_player.Displacement, m_lineBatch, (float)gameTime.ElapsedGameTime.TotalSeconds);
            }            
        }        
        /// <summary>
        /// Modifies m_maxParticlesRendered according to the particle rendering setting and gameTime (in case of trimming mode).
        /// </summary>
        private void ManageParticles(GameTime gameTime)
        {
            //Counter handling particle rendering. The more time/cpu cost/whatever particles consume during the update and render calls, the more are deleted.
            //The less cpu time it takes, the more particles can exist. The check the game does when particles are added, across function AddActor, avoids exceeding the number of particles allowed.
            if (Settings.Default.ParticleRendering == 1)
            {
                // Trimming runs only on frames that report running slowly, and only once the
                // startup delay has passed, so slow loading frames at the start do not cut the
                // particle limit.
                if (gameTime.IsRunningSlowly)//We don't want this thing to spawn itself off into oblivion when it seems graphics performance sucks altogether. To do this is interpreted as a bad sign.
                {
                    TimeSpan totalTime = gameTime.TotalGameTime;
                    if (totalTime.TotalSeconds > Settings.Default.ParticleTrimStartDelayTime)
                    {
                        // The limit can only go down here, to the current particle count. After
                        // that, a fixed share of the queued particles is destroyed, oldest first.
                        m_maxParticlesRendered = Math.Min(m_maxParticlesRendered, m_particles.Count);
                        // With 200 queued particles and a ratio of 0.25, 50 are destroyed. If the
                        // ratio were above 1, Dequeue would throw once the queue ran empty.
                        int trimmed = Convert.ToInt32(m_particles.Count * Settings.Default.ParticleTrimRatio);
                        for (int i = 0; i < trimmed; i++)
                        {
                            Particle p = m_particles.Dequeue();
                            p.Destroy();
                        }
                    }
                }
                //Rendering of particles has proven to be the hardest-to-synchronize part of the game.
                //The decision if a particle object may exist at all is taken at the moment of its creation. If the game runs inevitably slowly, the number of allowed particles falls very much.
                //If it runs good, it rises again. This means, over a prolonged period of time, the number of particles allowed to exist rises. The game does not check for currently existing particles, because it is assumed that the existence of
                //a higher number of particles is possible than the number currently existing at any time, usually.
                m_lastParticleRenderIncrement += (float)gameTime.ElapsedGameTime.TotalSeconds;
                // After each increment interval, the limit grows by one. The check against
                // int.MaxValue keeps it from overflowing when trimming has never lowered it.
                if (m_lastParticleRenderIncrement > Settings.Default.ParticleTrimIncrementTime)
                {
                    if (m_maxParticlesRendered < int.MaxValue)
                    {
                        m_maxParticlesRendered += 1;
                    }
                    m_lastParticleRenderIncrement = 0f;
                }
            }
        }        
        /// <summary>
        /// This calls the update function of every game object.
        /// </summary>
        private void UpdateActors(GameTime gameTime)
        {            
            // The slow flag is recorded before any actor updates, so actors can read it during
            // this frame.
            m_runningSlowly = gameTime.IsRunningSlowly;            
            ManageParticles(gameTime);
            // Actors must not be added to m_actors while it is being enumerated, so AddActor
            // stages new ones in m_newActors. Actors destroyed during this loop are skipped by
            // later iterations but are removed only afterwards.
            foreach (Actor actor in m_actors)
            {
                if (!actor.Destroyed)
                {
                    actor.Update(gameTime);
                }
            }
            //This removes destroyed game objects from m_actors.
            for (int i = m_actors.Count - 1; i >= 0; i--)//We must go backwards because we remove items from the list as we go. This way we don't miss any.
            {
                if (m_actors[i].Destroyed)
                {
                    m_actors.RemoveAt(i);
                }
            }
            // Staged actors are merged only after the removal pass, so an actor that is added and
            // destroyed in the same frame survives one frame and is removed next frame.
            foreach(Actor actor in m_newActors)//Move actors over from m_newActors to m_actors.
            {
                m_actors.Add(actor);
            }
            m_newActors.Clear();
        }
        /// <summary>
        /// Updates the remaining time in the level.
        /// </summary>
        private void UpdateTimeLimit(GameTime gameTime)
        {
            if (m_levelProperties.IsTimeLimit && !m_player.Destroyed)
            {
                // The timer can go slightly below zero on the last tick. The player is destroyed
                // on the following frame, when the remaining time is zero or less.
                if (m_levelProperties.TimeLimitCurrent > 0f)
                {
                    m_levelProperties.TimeLimitCurrent -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                }
                else
                {
                    if (!m_player.Destroyed)
                    {
                        m_player.Destroy();
                    }
                }
            }
        }
        /// <summary>
        /// Updates the player -- an explosion when he hits the self-destruct button
        /// </summary>
        private void UpdateSelfDestruct(KeyboardState newKb, MouseState newM, KeyboardState oldKb, MouseState oldM)
        {
            if (!m_player.Destroyed)
            {
                // Only press edges count, meaning the control is down now and was up in the
                // previous frame. Holding the key therefore triggers self-destruct only once.
                if 
                (
                    (newKb.IsKeyDown(Settings.Default.KeySuicide) && oldKb.IsKeyUp(Settings.Default.KeySuicide)) ||
                    (newM.LeftButton == ButtonState.Pressed && oldM.LeftButton == ButtonState.Released && Settings.Default.MouseSuicide == MouseButtons.Left) ||
                    (newM.RightButton == ButtonState.Pressed && oldM.RightButton == ButtonState.Released && Settings.Default.MouseSuicide == MouseButtons.Right) ||
                    (newM.MiddleButton == ButtonState.Pressed && oldM.MiddleButton == ButtonState.Released && Settings.Default.MouseSuicide == MouseButtons.Middle) ||
                    (newM.XButton1 == ButtonState.Pressed && oldM.XButton1 == ButtonState.Released && Settings.Default.MouseSuicide == MouseButtons.Extra1) ||
                    (newM.XButton2 == ButtonState.Pressed && oldM.XButton2 == ButtonState.Released && Settings.Default.MouseSuicide == MouseButtons.Extra2)
                )
                {
                    m_player.DestroyExplosively();
                }
            }
        }
        /// <summary>
        /// Updates the level and handles input for pausing, resetting and advancing to the next level.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            KeyboardState newKeyboardState = Keyboard.GetState();
            MouseState newMouseState = Mouse.GetState();
            if (!m_paused)
            {
                // The actors are updated before the time limit and the input checks, so any player
                // destruction in this frame is already visible to the reset and victory logic
                // below.
                UpdateActors(gameTime);
                UpdateTimeLimit(gameTime);
                if (m_oldKeyboardState.IsKeyUp(Settings.Default.KeyMenu) && newKeyboardState.IsKeyDown(Settings.Default.KeyMenu))
                {
                    m_game.ChangeScreenState(ScreenState.Menu);
                }
                if (!m_player.Destroyed && m_oldKeyboardState.IsKeyUp(Settings.Default.KeyPause) && newKeyboardState.IsKeyDown(Settings.Default.KeyPause))
                {
                    m_paused = true;
                }
                // After a loss, any fresh key press restarts the level. Self-destruct is checked
                // only when no restart happened in this frame.
                if (m_player.Destroyed && !m_victory && ActorHelper.IsKeyFreshlyPressed(newKeyboardState, newMouseState, m_oldKeyboardState, m_oldMouseState))
                {
                    ResetLevel();
                }
                else
                {
                    UpdateSelfDestruct(newKeyboardState, newMouseState, m_oldKeyboardState, m_oldMouseState);
                }
                if (m_victory && ActorHelper.IsKeyFreshlyPressed(newKeyboardState, newMouseState, m_oldKeyboardState, m_oldMouseState))
                {
                    // On the last level, the game goes to the credits and the saved progress is
                    // not changed.
                    if (m_level + 1 == LevelLoader.LevelCount)
                    {
                        m_game.ChangeScreenState(ScreenState.Credits, 0, true);
                    }
                    else
                    {
                        //Progress is not saved in cheat mode.
                        if (!m_cheatMode && m_level + 2 > Settings.Default.HighestLevel)//m_level starts with value 0, so the highest level if you completed this level is m_level + 2.
                        {
                            Settings.Default.HighestLevel = m_level + 2;
                            Settings.Default.Save();
                        }
                        m_game.ChangeScreenState(ScreenState.Level, m_level+1);
                    }
                }
                //Thrust inputs are activated only if they were released at least once since they were last discovered to be activated.
                if (!ActorHelper.IsControlThrustAttractive())
                {
                    // A thrust that was held when the level started or resumed stays ignored until
                    // it is released once.
                    m_ignoreControlAttractiveThrust = false;
                }
                if (!ActorHelper.IsControlThrustRepulsive())
                {
                    m_ignoreControlRepulsiveThrust = false;
                }
            }
            else
            {
                if (ActorHelper.IsKeyFreshlyPressed(newKeyboardState, newMouseState, m_oldKeyboardState, m_oldMouseState))
                {
                    // The key press that resumes play is also reported as fresh on the first
                    // running frame, because the old states are updated only at the end of this
                    // method.
                    m_paused = false;
                    m_levelStarted = true;
                    m_ignoreControlAttractiveThrust = true;//Otherwise the ActorHelper methods would seem to report thrust if thrust is held on application startup or resume.
                    m_ignoreControlRepulsiveThrust = true;
                }
            }
            // The old states are updated on every frame, paused or not, so a key held through a
            // pause does not count as freshly pressed after resuming.
            m_oldKeyboardState = newKeyboardState;
            m_oldMouseState = newMouseState;
        }
        /// <summary>
        /// Adds given actor to the list of actors to add to the actors list after the update has completed.
        /// </summary>
        /// <param name="a">The actor to add</param>
        public void AddActor(Actor a)
        {
            // With particle rendering at 0, particles are dropped here and never enter the game.
            // Any other value still adds them.
            if (a.ActorType != ActorType.Particle || Settings.Default.ParticleRendering != 0)
            {
                m_newActors.Add(a);
                //If actors are added through this method, and if I am in control of their instances and they are particles, then I will remove the oldest overly many particles automatically.
                //When creating actors, all actors really must be created through this method.
                if (a.ActorType == ActorType.Particle && Settings.Default.ParticleRendering == 1)
                {
                    // Particles that have died since are dropped first; all live equally long,
                    // so they leave in the order they came. At most one live particle is
                    // evicted per call. Because the check is strictly greater than, the queue
                    // can hold one more particle than the limit.
                    while (m_particles.Count > 0 && m_particles.Peek().Destroyed)
                    {
                        m_particles.Dequeue();
                    }
                    if (m_particles.Count > m_maxParticlesRendered)
                    {
                        Particle p = m_particles.Dequeue();
                        p.Destroy();
                    }
                    // The cast assumes every actor whose type is Particle is a Particle instance.
                    m_particles.Enqueue((Particle)a);
                }
            }
        }
        /// <summary>
        /// Reloads the current level and resets everything that needs resetting.
        /// </summary>
        private void ResetLevel()
        {
            // The old actors are silenced before reloading, so their sounds do not carry into the
            // new run. LoadLevel is expected to refill the actors and the player.
            foreach (Actor a in Actors)
            {
                a.Silence();
            }
            LevelLoader.LoadLevel(m_level, this);
            // The particle queue, the limit and its timer are reset, so a slow previous run does
            // not limit the new one.
            m_particles.Clear();
            m_maxParticlesRendered = int.MaxValue;
            m_lastParticleRenderIncrement = 0f;
            m_camera = new Camera(m_graphics.PreferredBackBufferHeight, m_graphics.PreferredBackBufferWidth);
            // A new camera is created on each reset, and the audio helper is pointed at it so
            // positional sound follows the new view.
            AudioHelper.Camera = m_camera;
            // The text height is a fixed share of the buffer height. For example, a 720-pixel
            // buffer with a scale of 0.05 and a 48-pixel title gives 36 / 48 = 0.75.
            m_fontScale = (m_graphics.PreferredBackBufferHeight * Settings.Default.FontLevelScale) / m_font.MeasureString(StringTable.MenuTitle).Y;
            m_victory = false;
            m_ignoreControlAttractiveThrust = true;
            m_ignoreControlRepulsiveThrust = true;
        }
    }
}
