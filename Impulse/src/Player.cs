/*
 * Handles the player-controlled ball: each update reads the thrust controls and the mouse, pushes
 * velocity toward or away from the cursor while fuel allows, and sets the engine and mine-beep
 * sounds. It then calls the Newtonian base update. Thrust is therefore added before this frame's
 * movement. The player owns two looping sound instances, started and stopped through AudioHelper,
 * and Silence stops both.
 */
using System;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Impulse
{
    class Player : NewtonianActor
    {
        /// <summary>
        /// Returned by ActorHelper.Thrust and passed back in on the next thrusting frame.
        /// </summary>
        private float m_thrustTimer;
        /// <summary>
        /// Separate instances per player, so pitch, pan and volume can be set and the sound started
        /// or stopped independently.
        /// </summary>
        private SoundEffectInstance m_engineSoundInstance = AudioHelper.GetNewPlayerEngineInstance();
        private SoundEffectInstance m_mineBeepSoundInstance = AudioHelper.GetNewMineBeepInstance();
        public Player(LevelScreen levelScreen, Vector2 displacement, Vector2 velocity, float crashSpeed)
            : base(levelScreen, displacement, velocity, crashSpeed, Settings.Default.PlayerBoundingRadius)
        {
            m_actorType = ActorType.Player;
            // Engine pitch is fixed at construction from the level's thruster strength.
            m_engineSoundInstance.Pitch = AudioHelper.GetEnginePitch(m_levelScreen.LevelProperties.ThrusterStrength);
            m_engineSoundInstance.Volume = Settings.Default.SoundPlayerEngineVolume;
        }

        public override void Draw(LineBatch lineBatch)
        {
            VectorPolygon vp = VectorPolygon.CreateCircle(m_displacement, Settings.Default.PlayerBoundingRadius, Settings.Default.CirclePlayerSegments);

            lineBatch.DrawPolygonPerhapsWithMotionBlur(vp, Settings.Default.PlayerColour, m_displacement, m_velocity);
        }

        public override void Update(GameTime gameTime)
        {
            MouseState mouseState = Mouse.GetState();

            bool attractKeyDown = ActorHelper.IsControlThrustAttractive() && !m_levelScreen.IgnoreControlAttractiveThrust;
            bool repelKeyDown = ActorHelper.IsControlThrustRepulsive() && !m_levelScreen.IgnoreControlRepulsiveThrust;

            // Thrust is possible only while alive, and only when fuel remains or the level has no
            // fuel limit.
            if (!m_destroyed && (m_levelScreen.LevelProperties.FuelLimitCurrent > 0 || !m_levelScreen.LevelProperties.IsFuelLimit))
            {
                if (attractKeyDown || repelKeyDown)
                {
                    // Pressing both controls cancels thrust and silences the engine.
                    if (!attractKeyDown || !repelKeyDown)
                    {
                        Vector2 mouseCoordsInPixels = new Vector2(mouseState.X, mouseState.Y);
                        // Converts the cursor from screen pixels into world coordinates, so the
                        // direction can be measured from the player's position.
                        Vector2 mouseCoordsInProjection = m_levelScreen.Camera.PixelsToProjection(mouseCoordsInPixels);
                        Vector2 mouseDirectionFromCenter = mouseCoordsInProjection - m_displacement;
                        // If the mouse is exactly at the player's centre, the direction has zero
                        // length and is left zero, since normalizing it would give NaN.
                        if (mouseDirectionFromCenter != Vector2.Zero)
                        {
                            mouseDirectionFromCenter.Normalize();
                        }

                        if (repelKeyDown)
                        {
                            mouseDirectionFromCenter *= -1;
                        }

                        // Thruster strength is acceleration per second: strength 100 over a 1/60 s
                        // frame adds about 1.67 units/s toward or away from the cursor.
                        m_velocity += mouseDirectionFromCenter * m_levelScreen.LevelProperties.ThrusterStrength * (float)gameTime.ElapsedGameTime.TotalSeconds;

                        if (m_levelScreen.LevelProperties.IsFuelLimit)
                        {
                            // Fuel is counted in seconds of thrust and clamped so it never goes
                            // below zero.
                            m_levelScreen.LevelProperties.FuelLimitCurrent -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                            if (m_levelScreen.LevelProperties.FuelLimitCurrent < 0)
                            {
                                m_levelScreen.LevelProperties.FuelLimitCurrent = 0;
                            }
                        }

                        m_thrustTimer = ActorHelper.Thrust(m_levelScreen, m_displacement, mouseDirectionFromCenter, m_boundingRadius, m_levelScreen.LevelProperties.ThrusterStrength, Settings.Default.PlayerColour, m_thrustTimer, gameTime);

                        m_engineSoundInstance.Pan = AudioHelper.GetPan(m_displacement);
                        AudioHelper.ActivateInstance(m_engineSoundInstance);
                    }
                    else
                    {
                        AudioHelper.DeactivateInstance(m_engineSoundInstance);
                    }
                }
                else
                {
                    AudioHelper.DeactivateInstance(m_engineSoundInstance);
                }
            }
            else
            {
                AudioHelper.DeactivateInstance(m_engineSoundInstance);
            }

            // Runs every frame, whether or not the player is thrusting.
            MineBeep();

            // Physics runs last, so this frame's movement already includes the thrust.
            base.Update(gameTime);
        }

        /// <summary>
        /// Spawns the explosion at the current position and velocity before the actor is marked
        /// destroyed.
        /// </summary>
        public void DestroyExplosively()
        {
            ActorHelper.Explosion(m_levelScreen, m_displacement, m_velocity, Settings.Default.PlayerDestroyColour);
            AudioHelper.SoundExplosion(m_displacement);
            Destroy();
        }

        public override void Destroy()
        {
            base.Destroy();
        }

        /// <summary>
        /// Stops both owned sound instances before the base class silences anything else.
        /// </summary>
        public override void Silence()
        {
            AudioHelper.DeactivateInstance(m_engineSoundInstance);
            AudioHelper.DeactivateInstance(m_mineBeepSoundInstance);
            base.Silence();
        }

        /// <summary>
        /// Beeps by the nearest mine. The multiplier is 1 at the mine's bounding radius and 0 at
        /// the detection radius. With radii 10 and 110 and a distance of 60, it is 1 - 50/100 =
        /// 0.5, giving pitch 0 and half volume.
        /// </summary>
        private void MineBeep()
        {
            if (!m_destroyed)
            {
                // Stays at MaxValue when the level has no mines, which turns the beep off.
                float minDistance = float.MaxValue;
                foreach (Actor mine in m_levelScreen.Actors)
                {
                    if (mine.ActorType == ActorType.Mine && Vector2.Distance(mine.Displacement, m_displacement) < minDistance)
                    {
                        minDistance = Vector2.Distance(mine.Displacement, m_displacement);
                    }
                }

                if (minDistance < Settings.Default.MineDetectPlayerRadius)
                {
                    float multiplier = 1f - (minDistance - Settings.Default.MineBoundingRadius) / (Settings.Default.MineDetectPlayerRadius - Settings.Default.MineBoundingRadius);
                    // Maps the multiplier from 0 to 1 onto a pitch from -1 to 1.
                    m_mineBeepSoundInstance.Pitch = (multiplier * 2) - 1;
                    m_mineBeepSoundInstance.Pan = AudioHelper.GetPan(m_displacement);
                    m_mineBeepSoundInstance.Volume = Settings.Default.SoundMineVolume * multiplier;
                    AudioHelper.ActivateInstance(m_mineBeepSoundInstance);
                }
                else
                {
                    AudioHelper.DeactivateInstance(m_mineBeepSoundInstance);
                }
            }
            else
            {
                AudioHelper.DeactivateInstance(m_mineBeepSoundInstance);
            }
        }
    }
}
