/*
 * A projectile whose motion is handled by NewtonianActor, with optional thrust and homing. With
 * thrust, while the missile is moving and the player is alive and in line of sight, it turns at a
 * capped rate toward where the player will be. It then accelerates along its facing and emits
 * thrust effects. Without thrust it coasts and its facing follows its velocity. Touching the
 * player destroys both, and two intersecting missiles destroy each other. A looping engine sound
 * plays only for thrusting missiles and is stopped through Silence.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace Impulse
{
    class Missile : NewtonianActor
    {
        #region Fields (Private)

        /// <summary>
        /// Facing in whole turns, kept under 1 in magnitude by the Facing setter.
        /// </summary>
        float m_facing;
        float m_turnSpeed;
        float m_thrusterStrength;

        float m_thrustTimer;

        /// <summary>
        /// Every missile gets an instance, but the constructor configures and starts it only when
        /// thrust is positive.
        /// </summary>
        SoundEffectInstance m_engineSoundInstance = AudioHelper.GetNewMissileEngineInstance();

        #endregion

        #region Properties

        float Facing
        {
            get { return m_facing; }
            // C# % keeps the sign, so 1.2 becomes 0.2 but -0.1 stays -0.1.
            set { m_facing = value % 1; }
        }

        #endregion

        #region Constructors

        public Missile(LevelScreen levelScreen, Vector2 displacement, Vector2 velocity, float facing, float turnSpeed, float thrusterStrength) : base(levelScreen, displacement, velocity, 0, Settings.Default.MissileBoundingRadius)
        {
            Facing = facing;
            m_turnSpeed = turnSpeed;
            m_thrusterStrength = thrusterStrength;

            if (m_thrusterStrength > 0)
            {
                m_engineSoundInstance.IsLooped = true;
                m_engineSoundInstance.Pitch = AudioHelper.GetEnginePitch(m_thrusterStrength);
                m_engineSoundInstance.Volume = Settings.Default.SoundMissileEngineVolume;
                m_engineSoundInstance.Pan = AudioHelper.GetPan(m_displacement);
                AudioHelper.ActivateInstance(m_engineSoundInstance);
            }

            m_actorType = ActorType.Missile;
        }

        #endregion

        #region Public Methods

        public override void Draw(LineBatch lineBatch)
        {
            // The tip sits on the bounding circle at the facing. The two rear corners sit a tenth
            // of a turn either side of the opposite direction, forming a narrow triangle.
            Vector2 relativePoint = GeometryHelper.GetUnitVectorFromAngle(Facing) * m_boundingRadius + m_displacement;
            Vector2 relativePointLeft = GeometryHelper.GetUnitVectorFromAngle((Facing + 0.6f) % 1) * m_boundingRadius + m_displacement;
            Vector2 relativePointRight = GeometryHelper.GetUnitVectorFromAngle((Facing + 0.4f) % 1) * m_boundingRadius + m_displacement;

            VectorPolygon missile = new VectorPolygon(new[] {
                relativePoint, relativePointLeft, relativePointRight
            });

            lineBatch.DrawPolygonPerhapsWithMotionBlur(missile, Settings.Default.MissileColour, m_displacement, m_velocity);
        }

        public override void Update(GameTime gameTime)
        {
            Vector2 intercept;
            float secondsTillHit;
            float angularDelta;
            // The speed check also keeps the division below from dividing by zero.
            if (m_velocity.Length() > 0 && m_thrusterStrength > 0 && !m_levelScreen.Player.Destroyed && GeometryHelper.IsLineOfSight(m_levelScreen.Actors, this, m_levelScreen.Player))
            {
                // Estimates the time to close the straight-line gap at the current speed, and the
                // player's position is projected that far ahead. Distance 200 at speed 100 gives 2
                // s, so a player moving at (30, 0) is aimed at 60 units ahead.
                secondsTillHit = Vector2.Distance(m_displacement, m_levelScreen.Player.Displacement) / m_velocity.Length();
                intercept = m_levelScreen.Player.Displacement + m_levelScreen.Player.Velocity * secondsTillHit;
                angularDelta = GeometryHelper.TurnToFace(m_displacement, Facing, intercept);
                // Turning is capped at turnSpeed turns per second: with turnSpeed 0.5 and a 1/60 s
                // frame, the facing moves at most about 0.0083 per frame.
                Facing += MathHelper.Clamp(angularDelta, -1 * (float)gameTime.ElapsedGameTime.TotalSeconds * m_turnSpeed, (float)gameTime.ElapsedGameTime.TotalSeconds * m_turnSpeed);
            }

            if (m_thrusterStrength > 0)
            {
                Vector2 facingUnitVector = GeometryHelper.GetUnitVectorFromAngle(Facing);
                m_velocity += facingUnitVector * m_thrusterStrength * (float)gameTime.ElapsedGameTime.TotalSeconds;
                m_thrustTimer = ActorHelper.Thrust(m_levelScreen, m_displacement, facingUnitVector, m_boundingRadius, m_thrusterStrength, Settings.Default.MissileColour, m_thrustTimer, gameTime);
            }
            else
            {
                // Converts the velocity angle from radians to turns, then adds 1.25. The whole
                // turn keeps the value non-negative before % 1, and the quarter turn shifts the
                // zero. Velocity (0, 1) gives 0.25 + 1.25 = 1.5, so the facing is 0.5.
                m_facing = (float)((Math.Atan2(m_velocity.Y, m_velocity.X) / MathHelper.TwoPi + 1.25) % 1);
            }

            // A negative distance from GetDistance is treated as the missile touching the player.
            if (!m_levelScreen.Player.Destroyed && GeometryHelper.GetDistance(this, m_levelScreen.Player, true) < 0)
            {
                Destroy();
                m_levelScreen.Player.DestroyExplosively();
            }

            foreach (Actor actor in m_levelScreen.Actors)
            {
                // Two missiles that intersect destroy each other. Destroyed missiles are skipped,
                // this one included.
                if (!m_destroyed && actor != this && actor.ActorType == ActorType.Missile && !actor.Destroyed && GeometryHelper.IsIntersection(this, actor))
                {
                    actor.Destroy();
                    Destroy();
                }
            }

            // Runs last, after this frame's steering and thrust have changed the velocity.
            base.Update(gameTime);
        }

        public override void Destroy()
        {
            ActorHelper.Explosion(m_levelScreen, m_displacement, m_velocity, Settings.Default.MissileColour);
            // The explosion sound plays only when the missile is not touching the player at that
            // moment.
            if (GeometryHelper.GetDistance(this, m_levelScreen.Player, true) > 0)
            {
                AudioHelper.SoundExplosion(m_displacement);
            }

            base.Destroy();
        }

        public override void Silence()
        {
            AudioHelper.DeactivateInstance(m_engineSoundInstance);
            base.Silence();
        }

        #endregion
    }
}
