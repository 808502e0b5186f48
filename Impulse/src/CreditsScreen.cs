/*
 * Scrolls three blocks of text up the screen: an optional congratulations line starting at
 * mid-screen, the title starting at the bottom edge, and the credits starting a quarter-screen
 * below the bottom. Update moves all three by the same distance per second and returns to the menu
 * on a fresh key or mouse press. Draw only issues DrawString calls, so the caller must wrap it in
 * the SpriteBatch's Begin and End. The title colour cycles through hues driven by the wall clock.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Impulse
{
    class CreditsScreen
    {
        private ImpulseGame m_game;

        private GraphicsDeviceManager m_graphics;
        private SpriteBatch m_spriteBatch;

        private SpriteFont m_fontHeading;
        private SpriteFont m_fontItem;

        /// <summary>
        /// Seeded at construction, so the first Update compares against the input state at the
        /// moment the screen was created.
        /// </summary>
        private KeyboardState m_oldKeyboardState = Keyboard.GetState();
        private MouseState m_oldMouseState = Mouse.GetState();

        //is it congrats or just credits?
        private bool m_congrats = false;

        //congrats vertical position
        private float m_posCongrats = 0;
        //title (title character) vertical position
        private float m_posTitle = 0;
        //credits vertical position
        private float m_posCredits = 0;

        //heading font scale
        private float m_scaleFontHeading;
        //item font scale
        private float m_scaleFontItem;

        //left margin (expressed as a fraction of the screen height)
        private float m_margin = 0.1f;

        public CreditsScreen(ImpulseGame game, GraphicsDeviceManager gdm, SpriteBatch sb, SpriteFont headingFont, SpriteFont itemFont, bool congrats)
        {
            m_game = game;
            m_graphics = gdm;
            m_spriteBatch = sb;
            m_fontHeading = headingFont;
            m_fontItem = itemFont;

            m_congrats = congrats;

            float h;

            //target a whole pixel height and congrats/credit y
            h = m_graphics.PreferredBackBufferHeight;

            // Sizes item text to 6% of the back-buffer height, measured with the title string; a
            // 720 px height and a title 48 px tall give 720·0.06/48 = 0.9.
            m_scaleFontItem = h * 0.06f / m_fontItem.MeasureString(StringTable.MenuTitle).Y;
            // Sizes the heading to 20% of the height the same way; a heading 60 px tall at 720
            // gives 720·0.2/60 = 2.4.
            m_scaleFontHeading = h * 0.2f / m_fontHeading.MeasureString(StringTable.MenuTitle).Y;

            // Replaces the fractional field default with a pixel margin: 5% of 720 is 36 px.
            m_margin = h * 0.05f;

            m_posCongrats = h * 0.5f;

            m_posTitle = h;

            // Starts the credits a quarter-screen below the bottom edge, at 900 for a 720 px
            // screen.
            m_posCredits = h * 1.25f;
        }

        public void Draw()
        {
            // Maps the minute of the day onto 0–360 degrees of hue. With a 2-minute cycle at 603.5
            // minutes past midnight: 603.5 % 2 = 1.5, and 1.5/2·360 = 270.
            float hue = ((float)DateTime.Now.TimeOfDay.TotalMinutes % Settings.Default.CreditsColourChangeCycleTimeMinutes) / Settings.Default.CreditsColourChangeCycleTimeMinutes * 360;
            Color fontColor = ActorHelper.ColorFromHSV(hue, 1f, 1f);

            //draw congrats?
            if (m_congrats)
            {
                // Uses the fixed credits colour; only the title cycles through hues.
                m_spriteBatch.DrawString(m_fontItem, StringTable.CreditsCongrats, new Vector2(m_margin, m_posCongrats), Settings.Default.CreditsColourCredits, 0,
                                                Vector2.Zero, m_scaleFontItem, SpriteEffects.None, 1);
            }

            m_spriteBatch.DrawString(m_fontHeading, StringTable.MenuTitle, new Vector2(m_margin, m_posTitle), fontColor, 0,
                                                Vector2.Zero, m_scaleFontHeading, SpriteEffects.None, 1);

            m_spriteBatch.DrawString(m_fontItem, StringTable.CreditsCredits, new Vector2(m_margin, m_posCredits), Settings.Default.CreditsColourCredits, 0,
                                                Vector2.Zero, m_scaleFontItem, SpriteEffects.None, 1);
        }

        public void Update(GameTime gameTime)
        {
            //slide the font
            float scrollThisFrame = Settings.Default.CreditsScrollSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
            // All three blocks move by the same amount, so their spacing never changes. At 60 px/s
            // and 1/60 s per frame they move 1 px per frame, and nothing stops them once they pass
            // the top.
            m_posCongrats -= scrollThisFrame;
            m_posTitle -= scrollThisFrame;
            m_posCredits -= scrollThisFrame;

            //get some input
            KeyboardState newKeyboardState = Keyboard.GetState();
            MouseState newMouseState = Mouse.GetState();

            //screen transition back to main menu?
            if (ActorHelper.IsKeyFreshlyPressed(newKeyboardState, newMouseState, m_oldKeyboardState, m_oldMouseState))
            {
                // Any fresh press leaves the screen, including one made before the text has
                // finished scrolling.
                m_game.ChangeScreenState(ScreenState.Menu);
            }

            // Stored every frame, so the next Update detects presses relative to this frame.
            m_oldKeyboardState = newKeyboardState;
            m_oldMouseState = newMouseState;
        }
    }
}
