/*
 * A static toolbox shared by the game's actors: it converts colours, draws a jagged lightning
 * line, extracts the line of line-shaped actors, spawns particle bursts and reads player controls.
 * Explosion and Thrust both create Particle actors and add them to the level screen. Thrust
 * returns leftover time, and the caller must pass that value back on the next frame so the
 * emission rate stays steady across frames. The three IsControl methods read the live keyboard and
 * mouse state against bindings in Settings. IsKeyFreshlyPressed instead needs the caller to keep
 * the previous frame's states.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Impulse
{
    internal static class ActorHelper
    {
        public static Color ColorFromHSV(float hue, float saturation, float value)
        {
            // Standard HSV to RGB conversion with hue in degrees. For example, a hue of 90 gives
            // sector 1 and f = 0.5. Saturation and value are expected in [0, 1].
            int hi = Convert.ToInt32(Math.Floor(hue / 60)) % 6;
            // f is the position within the sector, from 0 at its start towards 1 at its end.
            double f = hue / 60 - Math.Floor(hue / 60);

            // Channels are computed in byte range: v is the brightest channel, p the dimmest, q a
            // falling channel and t a rising one. For hue 90 with full saturation and value, v is
            // 255, p is 0, and q and t are 127.5, which rounds to 128.
            value = value * 255;
            int v = Convert.ToInt32(value);
            int p = Convert.ToInt32(value * (1 - saturation));
            int q = Convert.ToInt32(value * (1 - f * saturation));
            int t = Convert.ToInt32(value * (1 - (1 - f) * saturation));

            // Each sector assigns v, p, q and t to red, green and blue differently. Sector 1 in
            // the example returns (128, 255, 0).
            if (hi == 0)
                return new Color(v, t, p);
            else if (hi == 1)
                return new Color(q, v, p);
            else if (hi == 2)
                return new Color(p, v, t);
            else if (hi == 3)
                return new Color(p, q, v);
            else if (hi == 4)
                return new Color(t, p, v);
            else
                return new Color(v, p, q);
        }

        /// <summary>
        /// Builds a polyline from start to end with randomly displaced inner points and draws it
        /// segment by segment, optionally fading along its length.
        /// </summary>
        public static void DrawLightningCrackle(LineBatch lineBatch, Vector2 start, Vector2 end, Color colour, float widthRatio, bool fades, bool randomizeStartEnd)
        {


            // The number of segments is distance divided by segment length, rounded. If it rounds
            // to zero, the array has a single point and nothing is drawn.
            int numArcs = Convert.ToInt32(Vector2.Distance(start, end) / Settings.Default.CrackleSegmentPerArcLength);
            // When fades is false these stay at 1 and 0, so every segment is drawn at full colour.
            float fadeBase = 1;
            float fadeDecrement = 0;
            Vector2[] arcVectors = new Vector2[numArcs + 1];

            // The distance is taken before any swap, which does not change it, and sets the scale
            // of the jitter.
            float distance = Vector2.Distance(start, end);

            // Randomly swapping the ends alternates which end the fade starts from.
            if (randomizeStartEnd && RandomHelper.GetNextBool())
            {
                Vector2 temp = start;
                start = end;
                end = temp;
            }

            // The endpoints are fixed exactly, so the crackle always joins start and end however
            // the inner points move.
            arcVectors[0] = start;
            arcVectors[arcVectors.Length - 1] = end;
            for (int i = 1; i < arcVectors.Length - 1; ++i)
            {
                // Points are spaced evenly along the straight line before jitter. With 4 segments,
                // i = 1 sits a quarter of the way along.
                Vector2 temp = start + (end - start) * i / (arcVectors.Length - 1);
                // Each inner point is displaced by up to widthRatio times the full length.
                temp += (widthRatio * distance) * RandomHelper.GetNextZeroToUnitVector();
                arcVectors[i] = temp;
            }

            if (fades)
            {
                // Alpha falls linearly from 1 to 0 across the segments.
                fadeDecrement = 1 / Convert.ToSingle(numArcs);
            }

            for (int i = 0; i < arcVectors.Length - 1; ++i)
            {
                // Each segment runs from the current alpha to the next one, so adjacent segments
                // meet at the same alpha. With 4 segments the alphas step 1, 0.75, 0.5, 0.25, 0.
                lineBatch.DrawLine(arcVectors[i], arcVectors[i + 1], colour * fadeBase, colour * (fadeBase - fadeDecrement));
                fadeBase -= fadeDecrement;
            }
        }

        /// <summary>
        /// Returns null for any actor that is not a wall, fence or exit pad.
        /// </summary>
        public static Line GetLine(Actor a)
        {
            Line result = null;

            if (a.ActorType == ActorType.Wall)
            {
                // The cast relies on the ActorType tag matching the actor's runtime type.
                result = ((Wall)a).Line;
            }
            else if (a.ActorType == ActorType.Fence)
            {
                result = ((Fence)a).Line;
            }
            else if (a.ActorType == ActorType.ExitPad)
            {
                result = ((ExitPad)a).Line;
            }

            return result;
        }

        public static void Explosion(LevelScreen levelScreen, Vector2 displacement, Vector2 velocity, Color colour)
        {
            // Every particle starts at the same displacement and differs only in velocity and
            // colour.
            for (int i = 0; i < Settings.Default.ExplosionParticlesQuantity; ++i)
            {
                // Particles inherit the source's velocity plus a random outward burst.
                Vector2 particleVelocity = velocity + RandomHelper.GetNextUnitVector() * RandomHelper.ModifyByMultiplier(Settings.Default.ExplosionParticlesVelocity, Settings.Default.ExplosionParticlesRandomVelocity);
                // Colour varies per particle, so the burst is not a single flat shade.
                Color particleColour = RandomHelper.ModifyByMultiplier(colour, Settings.Default.ExplosionParticlesColourVariance);

                Particle a = new Particle(levelScreen, displacement, particleVelocity, particleColour);
                levelScreen.AddActor(a);
            }
        }

        /// <summary>
        /// Returns true while the bound key or the one configured mouse button is held. It reports
        /// a held state rather than a press edge.
        /// </summary>
        public static bool IsControlSuicide()
        {
            MouseState mouseState = Mouse.GetState();
            KeyboardState keyboardState = Keyboard.GetState();

            return (keyboardState.IsKeyDown(Settings.Default.KeySuicide) ||
                   (mouseState.LeftButton == ButtonState.Pressed && Settings.Default.MouseSuicide == MouseButtons.Left) ||
                   (mouseState.RightButton == ButtonState.Pressed && Settings.Default.MouseSuicide == MouseButtons.Right) ||
                   (mouseState.MiddleButton == ButtonState.Pressed && Settings.Default.MouseSuicide == MouseButtons.Middle) ||
                   (mouseState.XButton1 == ButtonState.Pressed && Settings.Default.MouseSuicide == MouseButtons.Extra1) ||
                   (mouseState.XButton2 == ButtonState.Pressed && Settings.Default.MouseSuicide == MouseButtons.Extra2));
        }

        /// <summary>
        /// Uses the same pattern as the suicide check, with the attract bindings.
        /// </summary>
        public static bool IsControlThrustAttractive()
        {
            MouseState mouseState = Mouse.GetState();
            KeyboardState keyboardState = Keyboard.GetState();

            return (keyboardState.IsKeyDown(Settings.Default.KeyAttract) ||
                   (mouseState.LeftButton == ButtonState.Pressed && Settings.Default.MouseAttract == MouseButtons.Left) ||
                   (mouseState.RightButton == ButtonState.Pressed && Settings.Default.MouseAttract == MouseButtons.Right) ||
                   (mouseState.MiddleButton == ButtonState.Pressed && Settings.Default.MouseAttract == MouseButtons.Middle) ||
                   (mouseState.XButton1 == ButtonState.Pressed && Settings.Default.MouseAttract == MouseButtons.Extra1) ||
                   (mouseState.XButton2 == ButtonState.Pressed && Settings.Default.MouseAttract == MouseButtons.Extra2));
        }


        /// <summary>
        /// Uses the same pattern with the repel bindings. Attract and repel can both be true at
        /// once, and the caller decides what that means.
        /// </summary>
        public static bool IsControlThrustRepulsive()
        {
            MouseState mouseState = Mouse.GetState();
            KeyboardState keyboardState = Keyboard.GetState();

            return (keyboardState.IsKeyDown(Settings.Default.KeyRepel) ||
                   (mouseState.LeftButton == ButtonState.Pressed && Settings.Default.MouseRepel == MouseButtons.Left) ||
                   (mouseState.RightButton == ButtonState.Pressed && Settings.Default.MouseRepel == MouseButtons.Right) ||
                   (mouseState.MiddleButton == ButtonState.Pressed && Settings.Default.MouseRepel == MouseButtons.Middle) ||
                   (mouseState.XButton1 == ButtonState.Pressed && Settings.Default.MouseRepel == MouseButtons.Extra1) ||
                   (mouseState.XButton2 == ButtonState.Pressed && Settings.Default.MouseRepel == MouseButtons.Extra2));
        }

        /// <summary>
        /// Returns true if any mouse button or any key changed from up to down between the old and
        /// new states. It does not check any particular binding.
        /// </summary>
        public static bool IsKeyFreshlyPressed(KeyboardState newKb, MouseState newM, KeyboardState oldKb, MouseState oldM)
        {
            bool result = false;
            // Always true at this point, because result starts as false.
            if (!result)
            {
                // A button held through both frames gives false here, since the old state must be
                // released.
                result = (newM.LeftButton == ButtonState.Pressed && oldM.LeftButton == ButtonState.Released ||
                          newM.RightButton == ButtonState.Pressed && oldM.RightButton == ButtonState.Released ||
                          newM.MiddleButton == ButtonState.Pressed && oldM.MiddleButton == ButtonState.Released ||
                          newM.XButton1 == ButtonState.Pressed && oldM.XButton1 == ButtonState.Released ||
                          newM.XButton2 == ButtonState.Pressed && oldM.XButton2 == ButtonState.Released);
            }

            // Keys.None is excluded so that it never counts as a fresh press.
            if (newKb.GetPressedKeys().Count() > 0)
            {
                // The loop stops at the first freshly pressed key because the condition tests
                // !result.
                for (int i = 0; !result && i < newKb.GetPressedKeys().Count(); ++i)
                {
                    result = oldKb.IsKeyUp(newKb.GetPressedKeys().ElementAt(i)) && newKb.GetPressedKeys().ElementAt(i) != Keys.None;
                }
            }
            return result;
        }

        /// <summary>
        /// Emits particles at ThrustParticlesHertz using time accumulated across frames, and
        /// returns the fraction of a period left over.
        /// </summary>
        public static float Thrust(LevelScreen levelScreen, Vector2 displacement, Vector2 thrustDirection, float boundingRadius, float thrusterStrength, Color thrustColour, float secondsSinceThrustParticle, GameTime gameTime)
        {
            float secondsSinceLastUpdate = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Spraying basic particles out the other way; a zero direction has no other way.
            for (int i = 0; thrustDirection != Vector2.Zero && i < (int)((secondsSinceThrustParticle + secondsSinceLastUpdate) * Settings.Default.ThrustParticlesHertz); ++i)
            {
                // Particles appear at the rim opposite the thrust and move backward, at a speed
                // scaled by thruster strength.
                Vector2 particleDisplacement = displacement + Vector2.Normalize(thrustDirection) * boundingRadius * -1;
                // Particles head opposite the thrust direction, pushed away from the actor's rear.
                Vector2 particleVelocity = Vector2.Normalize(thrustDirection) * -1;
                // The base speed multiplier is drawn uniformly between the configured minimum and
                // maximum.
                particleVelocity *= Settings.Default.ThrustParticlesBaseSpeedMultiplierMin + RandomHelper.GetNextFloat() * (Settings.Default.ThrustParticlesBaseSpeedMultiplierMax - Settings.Default.ThrustParticlesBaseSpeedMultiplierMin);

                particleVelocity *= thrusterStrength;

                // The random drift spreads the exhaust into a cone rather than a single line, and
                // it also grows with thruster strength.
                particleVelocity += RandomHelper.GetNextZeroToUnitVector() * Settings.Default.ThrustParticlesDriftSpeed * thrusterStrength;

                Color particleColours = RandomHelper.ModifyByMultiplier(thrustColour, Settings.Default.ThrustParticlesColourVariance);

                levelScreen.AddActor(new Particle(levelScreen, particleDisplacement, particleVelocity, particleColours));

            }
            // With a rate of 60 Hz, a carried 0.01 s plus a frame of 0.016 s gives 0.026 s. The
            // loop emits int(1.56) = 1 particle and returns 0.026 mod 1/60, about 0.0093 s. Time
            // still accumulates when the direction is zero.
            return (secondsSinceThrustParticle + secondsSinceLastUpdate) % (1f / Settings.Default.ThrustParticlesHertz);
        }
    }
}
