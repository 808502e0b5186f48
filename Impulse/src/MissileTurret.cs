/*
 * Adapts the turret base so each shot launches a homing missile actor. The base Update decides
 * when to fire and calls Shoot, which only sets a flag and scatters muzzle particles. The missile
 * itself is created and added to the level on the following Draw, which then clears the flag. Draw
 * also shows aiming progress by blending the body colour from active toward powered while the
 * player is visible and the turret is not cooling down.
 */
using Microsoft.Xna.Framework;

namespace Impulse
{
    /// <summary>
    /// A turret which fires homing thrusting missiles at the player.
    /// </summary>
    internal class MissileTurret : Turret
    {
        #region Fields

        private bool m_shot; // True on frame after shoot() called.
        private float m_muzzleVelocity;
        private float m_misTurnSpeed;
        private float m_misThrustStrength;

        #endregion

        #region Ctor

        public MissileTurret(LevelScreen levelScreen, Vector2 displacement,
                                float facing, float turnSpeed, float cooldown, float aimTime,
                                float muzzleVelocity, float missileTurnSpeed, float missileThrusterStrength)
                : base(levelScreen, displacement, facing, turnSpeed, cooldown, aimTime)
        {
            m_muzzleVelocity = muzzleVelocity;
            m_misTurnSpeed = missileTurnSpeed;
            m_misThrustStrength = missileThrusterStrength;

            m_actorType = ActorType.MissileTurret;
        }

        #endregion

        #region Methods

        public override void Draw(LineBatch lineBatch)
        {
            // While aiming, the base counts m_timer down from m_aimTime to zero, so this rises
            // from 0 to 1; with an aim time of 2 and 0.5 remaining it is 0.75.
            float percentageInCooldown = 1.0f - (m_timer / m_aimTime);

            Color turretColour = Settings.Default.TurretColourActive;
            if (!m_canSeePlayer)
            {
                turretColour = Settings.Default.TurretColourIdle;
            }
            else if (!m_isCooldown)
            {
                // Scale idle to colour to charging colour
                turretColour = Color.Lerp(Settings.Default.TurretColourActive, Settings.Default.TurretColourPowered, percentageInCooldown);
            }

            // Draw body
            lineBatch.DrawPolygon(VectorPolygon.CreateCircle(m_displacement, Settings.Default.TurretBoundingRadius, Settings.Default.CircleSmallSegments), turretColour);

            // Draw gun
            lineBatch.DrawPolygon(VectorPolygon.CreateCircle(
                m_displacement + GeometryHelper.GetUnitVectorFromAngle(Facing) * m_boundingRadius * 0.5f, 
                Settings.Default.TurretBoundingRadius * 0.33f, 
                Settings.Default.CircleSmallSegments), turretColour);

            // Fire on the frame after Shoot() was called
            if (m_shot)
            {
                m_shot = false;
                // Offsetting by the turret radius plus the missile radius along Facing places the
                // missile just outside the turret body.
                Vector2 origin = m_displacement + GeometryHelper.GetUnitVectorFromAngle(Facing) * (m_boundingRadius + Settings.Default.MissileBoundingRadius);
                Vector2 velocity = m_muzzleVelocity * GeometryHelper.GetUnitVectorFromAngle(Facing);

                // The missile starts with the turret's current facing and muzzle speed, and with
                // the turn speed and thrust strength stored at construction.
                Missile m = new Missile(m_levelScreen, origin, velocity, Facing, m_misTurnSpeed, m_misThrustStrength);

                m_levelScreen.AddActor(m);
            }
        }

        public override void Shoot()
        {
            m_shot = true;

            // Add explosion
            Vector2 particleVel;
            Vector2 particlePos;
            for (int i = 0; i < Settings.Default.TurretMissileParticlesQuantity; i++)
            {
                particlePos = m_displacement + RandomHelper.GetNextZeroToUnitVector() * Settings.Default.TurretMissileParticlesScatter;
                // Each particle's velocity is a random vector from GetNextZeroToUnitVector plus a
                // push along Facing scaled by TurretMissileParticlesVelocity, so the burst leans
                // in the firing direction.
                particleVel = RandomHelper.GetNextZeroToUnitVector() + GeometryHelper.GetUnitVectorFromAngle(Facing) * Settings.Default.TurretMissileParticlesVelocity;

                m_levelScreen.AddActor(new Particle(m_levelScreen, particlePos, particleVel, RandomHelper.ModifyByMultiplier(Settings.Default.TurretMissileParticlesColour, Settings.Default.TurretMissileParticlesColourVariance)));
            }
        }

        #endregion
    }
}
