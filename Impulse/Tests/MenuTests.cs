/*
 * Plays the main menu with key presses and the pointer; each Press holds its keys for one frame
 * and releases them for the next. The tests check which level Play Now starts, with and without
 * cheat mode. They check that a confirmed setting is applied and saved while a cancelled one is
 * not, that a control key takes the next key pressed, and that the item under the pointer is the
 * one Enter chooses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Impulse.Tests
{
    public class MenuTests
    {
        [Theory]
        [InlineData(false, "First Flight")]
        [InlineData(true, "Touchdown")]
        public void PlayNowOffersTheLevelsUpToTheHighestReachedOrAllInCheatMode(bool cheatMode, string startedLevel)
        {
            using (GameDriver driver = new GameDriver(cheatMode))
            {
                // With default progress, Right must leave Play Now on First Flight; in cheat mode
                // it must reach Touchdown.
                driver.Press(Keys.Right);
                driver.Press(Keys.Enter);

                Assert.Equal(ScreenState.Level, driver.State);
                Assert.Equal(startedLevel, driver.Level.LevelProperties.LevelName);
            }
        }

        [Fact]
        public void ASettingIsAppliedAndSavedOrItsPendingChangeCancelled()
        {
            using (GameDriver driver = new GameDriver())
            {
                // Two downs and Enter open the settings, four more downs reach motion blur, and
                // Right turns it off; four downs and Enter then confirm, which must change both
                // the live and the saved value.
                driver.Press(Keys.Down);
                driver.Press(Keys.Down);
                driver.Press(Keys.Enter);
                for (int i = 0; i < 4; i++)
                {
                    driver.Press(Keys.Down);
                }
                driver.Press(Keys.Right);
                for (int i = 0; i < 4; i++)
                {
                    driver.Press(Keys.Down);
                }
                driver.Press(Keys.Enter);

                Assert.False(Settings.Default.MotionBlur);
                Assert.False(new Settings().MotionBlur);

                // Back up to motion blur, where Right shows On as a pending value; five downs and
                // Enter then cancel it, so the item must return to Off and the setting must stay
                // off.
                for (int i = 0; i < 4; i++)
                {
                    driver.Press(Keys.Up);
                }
                driver.Press(Keys.Right);
                MenuItem motionBlur = GameDriver.Get<MenuItem>(driver.Menu, "m_itemMotionBlur");
                Assert.Equal(StringTable.MenuSettingsOn, motionBlur.Value);
                for (int i = 0; i < 5; i++)
                {
                    driver.Press(Keys.Down);
                }
                driver.Press(Keys.Enter);

                Assert.Equal(StringTable.MenuSettingsOff, motionBlur.Value);
                Assert.False(Settings.Default.MotionBlur);
            }
        }

        [Fact]
        public void AControlKeyTakesTheNextKeyPressedAndIsSaved()
        {
            using (GameDriver driver = new GameDriver())
            {
                // Down and Enter, then Enter again, must leave the menu waiting for a key; the Q
                // pressed next must become the attract key both in memory and in the saved
                // settings.
                driver.Press(Keys.Down);
                driver.Press(Keys.Enter);
                driver.Press(Keys.Enter);
                driver.Press(Keys.Q);

                Assert.Equal(Keys.Q, Settings.Default.KeyAttract);
                Assert.Equal(Keys.Q, new Settings().KeyAttract);
            }
        }

        [Fact]
        public void TheMousePointerChoosesTheItemThatEnterUses()
        {
            using (GameDriver driver = new GameDriver())
            {
                BoundingBox credits = GameDriver.Get<MenuItem>(driver.Menu, "m_itemCredits").BoundingBox;
                // The pointer is put on the middle of the credits item, and one frame is stepped
                // before Enter is pressed.
                Mouse.SetPosition((int)(credits.Min.X + credits.Max.X) / 2, (int)(credits.Min.Y + credits.Max.Y) / 2);
                driver.Step();
                driver.Press(Keys.Enter);

                Assert.Equal(ScreenState.Credits, driver.State);
            }
        }
    }
}
