/*
 * Implements an enemy that heads straight for the player whenever it has line of sight, and kills
 * both itself and the player on contact. Update runs collisions, then movement, then recomputes
 * sighting. A cooldown timer is full while the player is seen and drains once sight is lost. Draw
 * reads that state: the cooldown fades the body colour, shows a shrinking laser toward the last
 * known position, and brings in rotating idle lasers.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Impulse
{
    class Seeker : Actor
    {
        /// <summary>
        /// Chase speed in units per second.
        /// </summary>
        private float m_speed;

        /// <summary>
        /// Used only for motion blur when drawing; it is zero whenever the seeker is not chasing.
        /// </summary>
        private Vector2 m_recentVelocity = Vector2.Zero;
        private Vector2 m_lastKnownPlayerPosition = Vector2.Zero; // Used to draw short and fading laser.

        private bool m_sightedPlayer;

        private float m_cooldown; // Radar does not immediately fade out, but uses this timer to linger for a while (though not for very long).
        /// <summary>
        /// Rotation phase of the idle lasers, in the range 0 to 1.
        /// </summary>
        private float m_idleLaserDir;

        public Seeker(LevelScreen levelScreen, Vector2 displacement, float speed)
            : base(levelScreen, displacement, Settings.Default.SeekerBoundingRadius)
        {
            m_actorType = ActorType.Seeker;
            m_speed = speed;
        }

        /// <summary>
        /// Draws a ray from the seeker's rim. It is cut short at the first fence or wall, or at the
        /// near edge of the player's circle if the player lies across it.
        /// </summary>
        private void DrawLaser(Vector2 direction, float length, LineBatch lineBatch)
        {
            Actor blockingActor;
            float distance;
            float effectiveLength;

            Line laser = new Line();

            laser.VectorA = m_displacement + m_boundingRadius * Vector2.Normalize(direction);
            laser.VectorB = m_displacement + length * Vector2.Normalize(direction);
            // A zero radius treats the laser as a thin line.
            GeometryHelper.GetEarliestFenceOrWallAlongPath(m_levelScreen.Actors, laser, 0, out blockingActor, out distance);
            if (!m_levelScreen.Player.Destroyed && GeometryHelper.IsIntersection(m_levelScreen.Player, laser))
            {
                // Centre distance minus the player's radius stops the ray at the player's edge.
                distance = Math.Min(distance, Vector2.Distance(m_displacement, m_levelScreen.Player.Displacement) - m_levelScreen.Player.BoundingRadius);
            }
            effectiveLength = Math.Min(distance, length);
            if (distance < length)
            {
                laser.VectorB = m_displacement + distance * Vector2.Normalize(direction);
            }
            if (Settings.Default.AllowTwoToneGradients)
            {
                // The tip fades by how much of the full length is drawn: a 100-unit laser blocked
                // at 40 gets a tip at 0.6 of the start colour.
                Color tipColor = Settings.Default.SeekerLaserColourTwoToneStart * (1 - effectiveLength / length);
                lineBatch.DrawLine(laser.VectorA, laser.VectorB, Settings.Default.SeekerLaserColourTwoToneStart, tipColor);
            }
            else
            {
                lineBatch.DrawLine(laser.VectorA, laser.VectorB, Settings.Default.SeekerLaserColourOneTone);
            }
        }

        public override void Draw(LineBatch lineBatch)
        {
            // Separate the drawing of laser cooldown logic into wholly separate branches, because I'm bad at it!

            Color colourToUse;
            float tempLaserLength;
            int i;

            if (m_sightedPlayer)
            {
                colourToUse = Settings.Default.SeekerColourActive;
                tempLaserLength = Settings.Default.SeekerLaserActiveLength;

                DrawLaser(m_levelScreen.Player.Displacement - m_displacement, tempLaserLength, lineBatch);
            }
            else
            {
                // The colour runs from dull at zero cooldown to fully active right after sight is
                // lost.
                colourToUse = Color.Lerp(Settings.Default.SeekerColourDull, Settings.Default.SeekerColourActive, m_cooldown / Settings.Default.SeekerCooldownTime);
                // The fading laser shows only in the first quarter of the cooldown. With a 4 s
                // cooldown at 3.5 s left, (3.5 - 3) / 1 = 0.5, so its length is halfway between
                // the idle and active lengths.
                if (m_cooldown > 0.75f * Settings.Default.SeekerCooldownTime)
                {
                    // Do the fading.
                    tempLaserLength = (m_cooldown - 0.75f * Settings.Default.SeekerCooldownTime) / (0.25f * Settings.Default.SeekerCooldownTime) * (Settings.Default.SeekerLaserActiveLength - Settings.Default.SeekerLaserIdleLength) + Settings.Default.SeekerLaserIdleLength;

                    DrawLaser(m_lastKnownPlayerPosition - m_displacement, tempLaserLength, lineBatch);
                }

                // Something that's rapidly pulsing.
                for (i = 0; (i < Settings.Default.SeekerLaserIdleCount) && (Convert.ToSingle(i) / Settings.Default.SeekerLaserIdleCount < 1f - m_cooldown / Settings.Default.SeekerCooldownTime * 2); ++i)
                {
                    // The loop adds idle lasers only once the cooldown falls below half: index i
                    // shows while i/count < 1 - 2*cooldown/T. With 4 lasers and a quarter of T
                    // left, that gives 0.5, so two show. They are spaced evenly around the circle
                    // from the shared phase.
                    float angleRatio = (m_idleLaserDir + Convert.ToSingle(i) / Settings.Default.SeekerLaserIdleCount) % 1;
                    // Even-numbered lasers use the mirrored angle, so alternate lasers sweep in
                    // opposite directions.
                    if (i % 2 == 0) angleRatio = 1 - angleRatio;

                    // Rotates the unit Y vector by angleRatio full turns.
                    Vector2 dir = Vector2.Transform(Vector2.UnitY, Matrix.CreateRotationZ(2 * (float)Math.PI * angleRatio));
                    DrawLaser(dir, Settings.Default.SeekerLaserIdleLength, lineBatch);
                }
            }

            VectorPolygon vp = VectorPolygon.CreateCircle(m_displacement, Settings.Default.SeekerBoundingRadius, Settings.Default.CircleSmallSegments);

            lineBatch.DrawPolygonPerhapsWithMotionBlur(vp, colourToUse, m_displacement, m_recentVelocity);
        }

        /// <summary>
        /// Touching the player destroys both actors; touching a particle destroys only the
        /// particle.
        /// </summary>
        private void CheckForCollisions()
        {
            foreach (Actor actor in m_levelScreen.Actors)
            {
                if (actor.ActorType == ActorType.Player || actor.ActorType == ActorType.Particle)
                {
                    if (GeometryHelper.IsIntersection(this, actor))
                    {
                        if (actor.ActorType == ActorType.Player)
                        {
                            ((Player)actor).DestroyExplosively();
                            Destroy();
                        }
                        else
                        {
                            actor.Destroy();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves straight toward the player at constant speed, only while the player is alive and
        /// visible.
        /// </summary>
        private void MoveTowardPlayer(GameTime gameTime)
        {
            if (!m_levelScreen.Player.Destroyed && GeometryHelper.IsLineOfSight(m_levelScreen.Actors, this, m_levelScreen.Player))
            {
                Vector2 delta = m_levelScreen.Player.Displacement - m_displacement;
                m_recentVelocity = Vector2.Normalize(delta) * m_speed;
                m_displacement += m_recentVelocity * (float)gameTime.ElapsedGameTime.TotalSeconds;
            }
            else
            {
                m_recentVelocity = Vector2.Zero;
            }
        }

        public override void Update(GameTime gameTime)
        {
            // Saved so that sounds play only when the sighting state changes.
            bool previouslySighted = m_sightedPlayer;

            CheckForCollisions();
            MoveTowardPlayer(gameTime);

            // Sighting is recomputed after the move, so Draw uses the seeker's new position.
            m_sightedPlayer = !m_levelScreen.Player.Destroyed && GeometryHelper.IsLineOfSight(m_levelScreen.Actors, this, m_levelScreen.Player);
            if (m_sightedPlayer)
            {
                // Each sighted frame refills the timer. Otherwise it drains by elapsed time and is
                // clamped between 0 and the full cooldown.
                m_cooldown = Settings.Default.SeekerCooldownTime;
                m_lastKnownPlayerPosition = m_levelScreen.Player.Displacement;
            }
            else if (m_cooldown > 0)
            {
                m_cooldown -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                m_cooldown = MathHelper.Clamp(m_cooldown, 0f, Settings.Default.SeekerCooldownTime);
            }

            // Play sound effects upon changing state.
            if (!m_levelScreen.Player.Destroyed)
            {
                if (m_sightedPlayer && !previouslySighted)
                {
                    AudioHelper.SoundSeekerOn(m_displacement);
                }
                else if (!m_sightedPlayer)
                {
                    if (previouslySighted)
                    {
                        AudioHelper.SoundSeekerOff(m_displacement);
                    }
                }
            }

            // The phase comes from total game time, so every seeker shares it. At 0.5 Hz and 3.2
            // s, 1.6 % 1 gives a phase of 0.6.
            m_idleLaserDir = Settings.Default.SeekerLaserIdleFrequency /* (Hz) */ * (float)gameTime.TotalGameTime.TotalSeconds % 1;
        }
    }
}
