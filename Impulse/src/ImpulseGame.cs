/*
 * Hosts the game loop and switches between the menu, level and credits screens, holding only the
 * current one. Update and Draw dispatch to that screen. Draw runs the scene between the bloom
 * component's BeginDraw and Draw calls and, in a level, draws the HUD in a second pass outside
 * that bracket. ApplyGraphicsChanges applies resolution, fullscreen, neon bloom and motion blur
 * settings and can run again after they change. ChangeScreenState builds the new screen from the
 * shared batches and fonts, sets bloom parameters for it and silences the actors of a level being
 * left.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace Impulse
{
    public class ImpulseGame : Game
    {
        /// <summary>
        /// cheatMode is kept and passed to each menu and level screen built later.
        /// </summary>
        public ImpulseGame(bool cheatMode)
        {
            m_cheatMode = cheatMode;
            Content.RootDirectory = "Content";
            m_graphics = new GraphicsDeviceManager(this);
            // Runs before LoadContent, so m_lineBatch is still null here; LoadContent hands the
            // motion blur setting to it once it exists.
            ApplyGraphicsChanges();
        }

        /// <summary>
        /// In XNA, base.Initialize runs LoadContent, so the batches and fonts exist before the menu
        /// screen is built from them.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            LevelLoader.LoadLevels();
            ChangeScreenState(ScreenState.Menu);
        }

        protected override void LoadContent()
        {
            m_spriteBatch = new SpriteBatch(GraphicsDevice);
            m_lineBatch = new LineBatch(GraphicsDevice);
            m_lineBatch.SetUsingMotionBlur(Settings.Default.MotionBlur);
            m_fontTitle = Content.Load<SpriteFont>("Fonts/TitleFont");
            m_fontGeneral = Content.Load<SpriteFont>("Fonts/GeneralFont");

            m_fontTitle.DefaultCharacter = Settings.Default.FontDefaultCharacter;
            m_fontGeneral.DefaultCharacter = Settings.Default.FontDefaultCharacter;

            AudioHelper.LoadContent(Content);
        }

        protected override void UnloadContent()
        {
        }

        protected override void Update(GameTime gameTime)
        {
            // While the window is inactive nothing updates, including music and game components.
            if (!IsActive) { return; } // Do nothing if we're not active
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed) { Exit(); }
            
            if (m_screenState == ScreenState.Level) { m_levelScreen.Update(gameTime); }
            else if (m_screenState == ScreenState.Menu) { m_menuScreen.Update(gameTime); }
            else if (m_screenState == ScreenState.Credits) { m_creditsScreen.Update(gameTime); }

            AudioHelper.UpdateMusic();

            // Updates registered components such as the bloom component.
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            // The batches begin before the clear and end before bloom's Draw, so everything the
            // current screen draws falls inside the bloom bracket.
            if (m_bloomEnabled) { m_bloomComponent.BeginDraw(); }

            m_lineBatch.Begin();
            m_spriteBatch.Begin();

            GraphicsDevice.Clear(Settings.Default.BackgroundColour);


            if (m_screenState == ScreenState.Level) { m_levelScreen.Draw(gameTime); }
            else if (m_screenState == ScreenState.Menu) { m_menuScreen.Draw(); }
            else if (m_screenState == ScreenState.Credits) { m_creditsScreen.Draw(); }

            m_lineBatch.End();
            m_spriteBatch.End();

            if (m_bloomEnabled) { m_bloomComponent.Draw(gameTime); }


            // Draw the HUD over top of the bloom so that it isn't darkened or distorted
            if (m_screenState == ScreenState.Level)
            {
                m_lineBatch.Begin();
                m_spriteBatch.Begin();

                m_levelScreen.DrawHud();

                m_lineBatch.End();
                m_spriteBatch.End();
            }


            base.Draw(gameTime);
        }

        public void ApplyGraphicsChanges()
        {
            m_graphics.PreferredBackBufferWidth = Settings.Default.ResolutionX;
            m_graphics.PreferredBackBufferHeight = Settings.Default.ResolutionY;

            m_graphics.IsFullScreen = Settings.Default.Fullscreen;
            m_graphics.ApplyChanges();

            // The existing bloom component is removed and disposed before any new one is made, so
            // repeated calls keep at most one in Components.
            Components.Remove(m_bloomComponent);
            if (m_bloomComponent != null)
            {
                m_bloomComponent.Dispose();
            }
            m_bloomEnabled = false;

            if (Settings.Default.NeonEffect)
            {
                m_bloomEnabled = true;

                m_bloomComponent = new BloomComponent(this);
                Components.Add(m_bloomComponent);

                // Visible is off so the component is not drawn with the other components; Draw
                // calls its BeginDraw and Draw itself.
                m_bloomComponent.Visible = false;
            }

            if (m_lineBatch != null)
            {
                m_lineBatch.SetUsingMotionBlur(Settings.Default.MotionBlur);
            }
        }

        public void ChangeScreenState(ScreenState newScreenState, int levelIndex, bool showCongrats)
        {
            // Leaving a level, including for another level, silences each actor of the old level
            // before it is replaced.
            if (m_screenState == ScreenState.Level)
            {
                foreach (Actor a in m_levelScreen.Actors)
                {
                    a.Silence();
                }
            }


            if (newScreenState == ScreenState.Menu)
            {
                m_screenState = ScreenState.Menu;
                m_menuScreen = new MenuScreen(this, m_graphics, m_spriteBatch, m_lineBatch, m_fontTitle, m_fontGeneral, m_cheatMode);

                if (Settings.Default.NeonEffect)
                {
                    // Menu and credits use the first bloom preset.
                    m_bloomComponent.Settings = BloomSettings.PresetSettings[0];
                }

                m_levelScreen = null;
                m_creditsScreen = null;
            }
            else if (newScreenState == ScreenState.Credits)
            {
                m_screenState = ScreenState.Credits;
                m_creditsScreen = new CreditsScreen(this, m_graphics, m_spriteBatch, m_fontTitle, m_fontGeneral, showCongrats);

                if (Settings.Default.NeonEffect)
                {
                    m_bloomComponent.Settings = BloomSettings.PresetSettings[0];
                }

                m_levelScreen = null;
                m_menuScreen = null;
            }
            else if (newScreenState == ScreenState.Level)
            {
                m_screenState = ScreenState.Level;
                m_levelScreen = new LevelScreen(this, m_graphics, m_spriteBatch, m_lineBatch, m_fontGeneral, levelIndex, m_cheatMode);

                if (m_bloomEnabled)
                {
                    float bloomIntensity = Settings.Default.NeonBloomIntensityLevel;
                    // Intensity grows with screen area relative to 640 by 480: at 1280 by 960 the
                    // factor is 4, so four times the resolution multiplier is added to the base
                    // level intensity.
                    bloomIntensity += (Settings.Default.ResolutionX / 640f) * (Settings.Default.ResolutionY / 480f)
                        * Settings.Default.NeonBloomIntensityLevelMultiplierResolutionFix;

                    m_bloomComponent.Settings = new BloomSettings("Level", Settings.Default.NeonBloomThresholdLevel, 
                        Settings.Default.NeonBlurAmountLevel, bloomIntensity, 
                        Settings.Default.NeonBaseIntensityLevel, Settings.Default.NeonBloomSaturationLevel, 
                        Settings.Default.NeonBaseSaturationLevel);
                }

                m_menuScreen = null;
                m_creditsScreen = null;
            }
        }

        public void ChangeScreenState(ScreenState newScreenState)
        {
            // Defaults to level 0 and no congratulations; levelIndex is used only for Level and
            // showCongrats only for Credits.
            ChangeScreenState(newScreenState, 0, false);
        }

        public void ChangeScreenState(ScreenState newScreenState, int level)
        {
            ChangeScreenState(newScreenState, level, false);
        }

        private ScreenState m_screenState;
        private MenuScreen m_menuScreen;
        private LevelScreen m_levelScreen;
        private CreditsScreen m_creditsScreen;
        private GraphicsDeviceManager m_graphics;
        private LineBatch m_lineBatch;
        private SpriteBatch m_spriteBatch;
        private BloomComponent m_bloomComponent;
        private bool m_bloomEnabled;
        private SpriteFont m_fontTitle;
        private SpriteFont m_fontGeneral;
        private bool m_cheatMode;

    }
}
