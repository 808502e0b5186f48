/*
 * Draws real frames and samples their pixels to check the Neon glow and the motion blur, each run
 * with the setting on and off. Both tests move the pointer to the bottom right, draw twice and
 * check the second frame. Positions in the level are mapped to pixels with the level's camera. A
 * point counts as lit when any pixel in the 3 by 3 square around it has colour.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Impulse.Tests
{
    public class RendererTests
    {
        /// <summary>
        /// The brightest pixel within one pixel of the point.
        /// </summary>
        private static int Brightness(Color[] pixels, int width, Vector2 at)
        {
            int brightest = 0;
            for (int dy = -1; dy <= 1; dy++)
            {
                for (int dx = -1; dx <= 1; dx++)
                {
                    // The point is rounded to the nearest pixel, and row times width plus column
                    // indexes the flat buffer; callers must keep points at least one pixel in from
                    // the edges.
                    Color c = pixels[((int)Math.Round(at.Y) + dy) * width + (int)Math.Round(at.X) + dx];
                    brightest = Math.Max(brightest, c.R + c.G + c.B);
                }
            }
            return brightest;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void NeonMakesTheLinesGlow(bool neon)
        {
            using (GameDriver driver = new GameDriver(neon: neon))
            {
                LevelScreen level = driver.StartLevel(0);
                Mouse.SetPosition(1200, 700);
                driver.DrawFrame();
                Color[] pixels = driver.DrawFrame();

                // The wall from (6, 2) to (6, 9): lit on the line, and beside it only with Neon.
                Vector2 onWall = level.Camera.ProjectionToPixels(new Vector2(6, 7));
                int width = driver.Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
                Assert.True(Brightness(pixels, width, onWall) > 0);
                // Four pixels to the right of the wall's line, the square must be lit only when
                // Neon is on.
                Assert.Equal(neon, Brightness(pixels, width, onWall + new Vector2(4, 0)) > 0);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void MotionBlurLeavesATrailBehindTheMovingShip(bool motionBlur)
        {
            using (GameDriver driver = new GameDriver(motionBlur: motionBlur))
            {
                LevelScreen level = driver.StartLevel(0);
                Mouse.SetPosition(1200, 700);
                level.Player.Displacement = new Vector2(3, 4);
                level.Player.Velocity = new Vector2(0, 4);
                driver.DrawFrame();
                Color[] pixels = driver.DrawFrame();

                // Moving down, the trail is above the ship's outline.
                Vector2 centre = level.Camera.ProjectionToPixels(level.Player.Displacement);
                // The ship's radius in pixels, taken as the vertical distance between two mapped
                // points.
                float radius = level.Camera.ProjectionToPixels(new Vector2(0, Settings.Default.PlayerBoundingRadius)).Y - level.Camera.ProjectionToPixels(Vector2.Zero).Y;
                int width = driver.Game.GraphicsDevice.PresentationParameters.BackBufferWidth;
                bool trail = false;
                // Scans the rows from 25 to 2 pixels above the top of the outline, straight above
                // the centre.
                for (float y = centre.Y - radius - 25; y < centre.Y - radius - 2; y++)
                {
                    trail |= Brightness(pixels, width, new Vector2(centre.X, y)) > 0;
                }
                Assert.Equal(motionBlur, trail);
            }
        }
    }
}
