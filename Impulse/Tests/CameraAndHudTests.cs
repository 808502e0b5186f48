/*
 * Drives the real game through GameDriver to check what the screen shows. The first test checks
 * that a zoomed camera following a ship near either corner keeps its view inside the level, which
 * the checks take as 0 to 16 across and 0 to 9 down. The second checks that a time-limited level's
 * HUD lights pixels in the top right corner. Keys are held down by adding them straight to the
 * keyboard's key list and are removed again, so later frames see them released.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Impulse.Tests
{
    public class CameraAndHudTests
    {
        [Fact]
        public void TheZoomedViewOfAShipNearACornerStaysInsideTheLevel()
        {
            using (GameDriver driver = new GameDriver())
            {
                Camera camera = new Camera(720, 1280);
                LineBatch lineBatch = new LineBatch(driver.Game.GraphicsDevice);
                // The list MonoGame's Keyboard reads pressed keys from; a key added here counts as
                // held until it is removed.
                var keys = GameDriver.Get<System.Collections.Generic.List<Keys>>(typeof(Keyboard), "_keys");
                keys.Add(Settings.Default.KeyZoomIn);
                // One Draw with the zoom-in key held, passing 2 as the last argument; afterwards
                // the zoom level must be 3.
                camera.Draw(new Vector2(8, 4.5f), lineBatch, 2f);
                keys.Remove(Settings.Default.KeyZoomIn);
                Assert.Equal(3f, camera.ZoomLevel);

                // One ship near the top-left corner and one near the bottom-right, so both edges
                // of the view are checked.
                foreach (Vector2 ship in new[] { new Vector2(1, 1), new Vector2(15, 8) })
                {
                    camera.Draw(ship, lineBatch, 0f);
                    Vector2 topLeft = camera.PixelsToProjection(Vector2.Zero);
                    Vector2 bottomRight = camera.PixelsToProjection(new Vector2(1280, 720));

                    // The screen's corners, mapped back into the level, must enclose the ship and
                    // stay inside the level, allowing 0.001 for rounding.
                    Assert.InRange(topLeft.X, -0.001f, ship.X);
                    Assert.InRange(topLeft.Y, -0.001f, ship.Y);
                    Assert.InRange(bottomRight.X, ship.X, 16.001f);
                    Assert.InRange(bottomRight.Y, ship.Y, 9.001f);
                }
            }
        }

        [Fact]
        public void TheHudOfATimeLimitedLevelDrawsItsTime()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.StartLevel(1);
                // Keeps the pointer well clear of the area checked below.
                Mouse.SetPosition(600, 700);
                Color[] pixels = driver.DrawFrame();

                // The time is drawn right-aligned at the top of the screen.
                int width = driver.Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
                bool drawn = false;
                // Any red in the top 30 rows of the rightmost 150 columns counts as the time being
                // drawn; the buffer is flat, so a pixel sits at row times width plus column.
                for (int y = 0; y < 30; y++)
                {
                    for (int x = width - 150; x < width; x++)
                    {
                        drawn |= pixels[y * width + x].R > 0;
                    }
                }
                Assert.True(drawn);
            }
        }
    }
}
