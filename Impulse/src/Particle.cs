using Microsoft.Xna.Framework;

namespace Impulse
{
    /// <summary>
    /// A particle actor which spawns and slowly fades away.
    /// </summary>
    internal class Particle : NewtonianActor
    {
        #region Fields

        private Color m_colour;
        private float m_alpha = 1.0f;

        #endregion

        #region Ctor

        /// <summary>
        /// Creates a particle actor.
        /// </summary>
        /// <param name="levelScreen">Level to add actor in.</param>
        /// <param name="displacement">Initial displacement from (0,0).</param>
        /// <param name="velocity">Initial velocity in u/s.</param>
        /// <param name="colour">Particle's initial colour.</param>
        public Particle(LevelScreen levelScreen, Vector2 displacement, Vector2 velocity, Color colour)
            : base(levelScreen, displacement, velocity, float.MaxValue, Settings.Default.ParticleBoundingRadius)
        {
            m_colour = colour;
            m_actorType = ActorType.Particle;
        }

        #endregion

        #region Methods

        public override void Draw(LineBatch lineBatch)
        {
            // The trail reaches back along the velocity, so faster particles draw longer streaks.
            Vector2 trailDistance = m_displacement - m_velocity * Settings.Default.ParticleTrailLength;

            // Trails passing within the player's radius are not drawn, keeping sparks from
            // painting over the player.
            if (GeometryHelper.GetShortestDistance(new Line(m_displacement, trailDistance), m_levelScreen.Player.Displacement) > m_levelScreen.Player.BoundingRadius)
            {
                lineBatch.DrawLine(m_displacement, trailDistance, m_colour * m_alpha, Color.Lerp(m_colour, Color.Transparent, Settings.Default.ParticleTrailTailTransparency));
            }
        }

        public override void Update(GameTime gameTime)
        {
            // At a cool speed of 2 the particle lasts half a second.
            m_alpha -= Settings.Default.ParticleCoolSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (m_alpha <= 0)
            {
                Destroy();
            }

            // Base update still runs on the frame Destroy is called.
            base.Update(gameTime);
        }

        #endregion
    }
}
