/*
 * A turret that fires an instant beam along its facing, clipped at the first fence or wall. Draw
 * shows a circular body with a barrel, then either the fired beam or a faint aiming beam whose
 * strength follows the charge. Shoot sets a flag that the next Draw consumes, destroys the player
 * if the clipped beam crosses them, and spawns particles where the beam ends. The timer, aim time,
 * cooldown and sight state come from the Turret base.
 */
using System;
using Microsoft.Xna.Framework;

namespace Impulse
{
    class LaserTurret : Turret
    {
        /// <summary>
        /// Set by Shoot and cleared by Draw, so the fired beam appears for one drawn frame.
        /// </summary>
        private bool m_shot;

        public LaserTurret(LevelScreen levelScreen, Vector2 displacement, float facing, float turnSpeed, float cooldown, float aimTime)
            : base(levelScreen, displacement, facing, turnSpeed, cooldown, aimTime)
        {
            m_actorType = ActorType.LaserTurret;
        }

        /// <summary>
        /// The end is the first fence or wall along the facing, or nearer if the living player
        /// crosses that clipped beam.
        /// </summary>
        private Vector2 GetLaserEndPoint()
        {
            Actor obstacle;
            float obstacleDistance = float.MaxValue;
            // A long probe ray of MultipleScalarBig length is used as the search path for
            // obstacles.
            Vector2 endPoint = m_displacement + GeometryHelper.GetUnitVectorFromAngle(Facing) * Settings.Default.MultipleScalarBig;

            GeometryHelper.GetEarliestFenceOrWallAlongPath(m_levelScreen.Actors,
                new Line(m_displacement, endPoint), 0, out obstacle, out obstacleDistance);

            endPoint = m_displacement + GeometryHelper.GetUnitVectorFromAngle(Facing) * obstacleDistance;

            if (!m_levelScreen.Player.Destroyed && GeometryHelper.IsIntersection(m_levelScreen.Player, new Line(m_displacement, endPoint)))
            {
                // Stops at the player's centre distance minus their radius; a centre 100 away with
                // radius 10 gives a beam of length 90.
                endPoint = m_displacement + GeometryHelper.GetUnitVectorFromAngle(Facing) *
                    (Vector2.Distance(m_displacement, m_levelScreen.Player.Displacement) - m_levelScreen.Player.BoundingRadius);
            }

            return endPoint;
        }

        private void DrawLaser(LineBatch lineBatch, Color colour)
        {
            // The beam starts at the barrel tip, one bounding radius out from the centre.
            Vector2 laserStartPoint = m_displacement + GeometryHelper.GetUnitVectorFromAngle(Facing) * m_boundingRadius;
            Vector2 laserEndPoint = GetLaserEndPoint();

            lineBatch.DrawLine(laserStartPoint, laserEndPoint, colour);
        }

        public override void Draw(LineBatch lineBatch)
        {
            // Charge goes from 0 when the timer equals the aim time to 1 at zero; aim time 2 and
            // timer 0.5 give 0.75.
            float charge = 1 - m_timer / m_aimTime;
            Color colour = Settings.Default.TurretColourActive;

            if (!m_canSeePlayer)
            {
                colour = Settings.Default.TurretColourIdle;
            }
            else if (!m_isCooldown)
            {
                Color colourTarget = Settings.Default.TurretColourPowered;
                Color colourStart = Settings.Default.TurretColourActive;

                // Each channel is blended linearly from the active colour to the powered colour,
                // and alpha stays at the active value; R from 0 to 255 at charge 0.5 gives 127.5,
                // which converts to 128.
                colour.R = System.Convert.ToByte(colourStart.R + (colourTarget.R - colourStart.R) * charge);
                colour.G = System.Convert.ToByte(colourStart.G + (colourTarget.G - colourStart.G) * charge);
                colour.B = System.Convert.ToByte(colourStart.B + (colourTarget.B - colourStart.B) * charge);
            }

            VectorPolygon polygon = VectorPolygon.CreateCircle(m_displacement, Settings.Default.TurretBoundingRadius, Settings.Default.CircleSmallSegments);

            lineBatch.DrawPolygon(polygon, colour);

            // The barrel is a centre-to-rim line with two side lines offset 0.17 radians at 30% of
            // the radius.
            lineBatch.DrawLine(m_displacement, GeometryHelper.GetUnitVectorFromAngle(Facing) * m_boundingRadius + m_displacement, colour);
            lineBatch.DrawLine(GeometryHelper.GetUnitVectorFromAngle(Facing + 0.17f) * m_boundingRadius * 0.3f + m_displacement, GeometryHelper.GetUnitVectorFromAngle(Facing) * m_boundingRadius + GeometryHelper.GetUnitVectorFromAngle(Facing + 0.17f) * m_boundingRadius * 0.3f + m_displacement, colour);
            lineBatch.DrawLine(GeometryHelper.GetUnitVectorFromAngle(Facing - 0.17f) * m_boundingRadius * 0.3f + m_displacement, GeometryHelper.GetUnitVectorFromAngle(Facing) * m_boundingRadius + GeometryHelper.GetUnitVectorFromAngle(Facing - 0.17f) * m_boundingRadius * 0.3f + m_displacement, colour);

            if (m_shot)
            {
                DrawLaser(lineBatch, Settings.Default.TurretLaserColourShoot);
                m_shot = false;
            }
            else if (!m_isCooldown && m_timer > 0)
            {
                // Multiplying a Color by charge scales every channel, alpha included, so the
                // aiming beam fades in while the turret charges.
                DrawLaser(lineBatch, Settings.Default.TurretLaserColourAim * charge);
            }
        }

        public override void Shoot()
        {
            m_shot = true;

            AudioHelper.SoundLaser(m_displacement);

            // The hit test uses the ray clipped at the first fence or wall, as the beam is drawn,
            // so a player behind one is not hit.
            Actor obstacle;
            float obstacleDistance;
            GeometryHelper.GetEarliestFenceOrWallAlongPath(m_levelScreen.Actors, new Line(m_displacement,
                m_displacement + GeometryHelper.GetUnitVectorFromAngle(Facing) * Settings.Default.MultipleScalarBig), 0, out obstacle, out obstacleDistance);
            // Math.Min keeps the tested segment no longer than the probe ray.
            if (GeometryHelper.IsIntersection(m_levelScreen.Player, new Line(m_displacement,
                m_displacement + GeometryHelper.GetUnitVectorFromAngle(Facing) * Math.Min(obstacleDistance, Settings.Default.MultipleScalarBig))))
            {
                m_levelScreen.Player.DestroyExplosively();
            }

            Vector2 laserEndPoint = GetLaserEndPoint();
            // The end point is moved back toward the turret by MultipleScalarSmall of the beam
            // length; for example 0.01 of a 200-unit beam is 2 units.
            laserEndPoint -= (laserEndPoint - m_displacement) * Settings.Default.MultipleScalarSmall;
            
            for (int i = 0; i < Settings.Default.TurretLaserParticlesQuantity; i++)
            {
                // Each particle gets a random position offset and a random velocity scaled by the
                // settings, with a colour varied from the shoot colour.
                Vector2 particleDisplacement = laserEndPoint + RandomHelper.GetNextZeroToUnitVector() * Settings.Default.TurretLaserParticlesScatter;
                Vector2 particleVelocity = RandomHelper.GetNextZeroToUnitVector() * Settings.Default.TurretLaserParticlesVelocity;

                m_levelScreen.AddActor(new Particle(m_levelScreen, particleDisplacement, particleVelocity,
                    RandomHelper.ModifyByMultiplier(Settings.Default.TurretLaserColourShoot, Settings.Default.TurretLaserParticlesColourVariance)));
            }
        }
    }
}
