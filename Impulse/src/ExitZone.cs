/*
 * Draws a circular goal area with rings that repeatedly shrink inward and brighten, and ends the
 * level when the living player's circle touches it. Update derives a shared pulse phase from total
 * game time, and Draw spreads the rings evenly around that phase. On contact it plays the victory
 * sound, sets the screen's Victory flag, adds a FakePlayerVictory at the player's position and
 * then destroys the player.
 */
using Microsoft.Xna.Framework;
using System;

namespace Impulse
{
    class ExitZone : Actor
    {
        private float m_pulseValue;
        private int m_pulseCount = 1;

        public ExitZone(LevelScreen levelScreen, Vector2 displacement, float boundingRadius)
            : base(levelScreen, displacement, boundingRadius)
        {
            m_actorType = ActorType.ExitZone;

            // Ring count grows with radius and is rounded, but is never below 1; for example 0.05
            // per unit times radius 40 gives 2 rings.
            m_pulseCount = Convert.ToInt32(MathHelper.Clamp(Settings.Default.ExitZonePulseCountPerRadius * boundingRadius, 1, float.MaxValue));
        }

        public override void Draw(LineBatch lineBatch)
        {
            lineBatch.DrawPolygon(VectorPolygon.CreateCircle(m_displacement, m_boundingRadius, Settings.Default.CircleLargeSegments), Settings.Default.ExitZoneBorderColour);

            for (int i = 0; i < m_pulseCount; i++)
            {
                Color colour = Settings.Default.ExitZonePulseColour;
                // Each ring is offset by i/count of a cycle, so with 2 rings and phase 0.3 the
                // rings sit at 0.3 and 0.8.
                float pulseValue = (m_pulseValue + i * 1.0f / m_pulseCount) % 1;
                // Phase 0 gives the largest radius and phase near 1 gives the minimum, so rings
                // contract over a cycle.
                float pulseRadius = (1 - pulseValue) * (m_boundingRadius * Settings.Default.ExitZonePulseRadiusMax - Settings.Default.ExitZonePulseRadiusMin) + Settings.Default.ExitZonePulseRadiusMin;

                // Alpha rises with phase and is capped by the border colour's alpha, so rings
                // brighten as they shrink.
                colour.A = Convert.ToByte(pulseValue * Settings.Default.ExitZoneBorderColour.A);

                lineBatch.DrawPolygon(VectorPolygon.CreateCircle(m_displacement, pulseRadius, Settings.Default.CircleLargeSegments), colour);
            }
        }

        public override void Update(GameTime gameTime)
        {
            // Phase stays in [0,1); at 2 Hz and 3.3 seconds, 6.6 % 1 gives 0.6.
            m_pulseValue = (float)gameTime.TotalGameTime.TotalSeconds * Settings.Default.ExitZonePulseHertz % 1;

            // The Destroyed check stops victory from firing again after the player has been
            // removed.
            if (!m_levelScreen.Player.Destroyed && Vector2.Distance(m_displacement, m_levelScreen.Player.Displacement) < m_boundingRadius + m_levelScreen.Player.BoundingRadius)
            {
                AudioHelper.SoundVictory(m_levelScreen.Player.Displacement);
                m_levelScreen.Victory = true;
                m_levelScreen.AddActor(new FakePlayerVictory(m_levelScreen, m_levelScreen.Player.Displacement, this));
                m_levelScreen.Player.Destroy();
            }
        }
    }
}
