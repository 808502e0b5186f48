/*
 * A stationary hazard drawn as a line star plus an expanding, fading circle. While the living
 * player is within a detection radius, the star shakes and shifts toward its active colour in
 * proportion to how near the player is. Each Update advances the circle's phase. When the player's
 * bounding circle touches the mine's, Update destroys the mine with an explosion and destroys the
 * player explosively.
 */
using Microsoft.Xna.Framework;

namespace Impulse
{
    class Mine : Actor
    {
        #region Fields (Private)

        private float m_pulseValue;
        /// <summary>
        /// Offset added to the pulse phase so mines need not pulse in step; the two-argument
        /// constructor leaves it at zero.
        /// </summary>
        private float m_pulseShift;

        #endregion

        #region Constructors

        public Mine(LevelScreen levelScreen, Vector2 displacement) : base(levelScreen, displacement, Settings.Default.MineBoundingRadius)
        {
            m_actorType = ActorType.Mine;
        }

        public Mine(LevelScreen levelScreen, Vector2 displacement, float pulseShift) : base(levelScreen, displacement, Settings.Default.MineBoundingRadius)
        {
            // C# % keeps the sign of the dividend, so -1.3 becomes -0.3 and Abs turns it into 0.3,
            // keeping the shift in [0, 1).
            m_pulseShift = System.Math.Abs(pulseShift % 1);
            m_actorType = ActorType.Mine;
        }

        #endregion

        #region Public Methods

        public override void Draw(LineBatch lineBatch)
        {
            float nearness = 0;
            if (!m_levelScreen.Player.Destroyed && Vector2.Distance(m_levelScreen.Player.Displacement, m_displacement) < Settings.Default.MineDetectPlayerRadius)
            {
                // Nearness is 0 at the detection radius and 1 at the mine's edge: bounding 10,
                // detect 60 and distance 35 give 1 - 25/50 = 0.5.
                nearness = 1 - (Vector2.Distance(m_levelScreen.Player.Displacement, m_displacement) - Settings.Default.MineBoundingRadius) / (Settings.Default.MineDetectPlayerRadius - Settings.Default.MineBoundingRadius);
            }

            // Only the star is jittered; the pulse circle below stays centred on the true
            // position.
            Vector2 displacement = m_displacement + RandomHelper.GetNextUnitVector() * nearness * Settings.Default.MineRumbleDistance;

            Color lineStarColour = Color.Lerp(Settings.Default.MineColourDull, Settings.Default.MineColourActive, nearness);

            lineBatch.DrawPolygon(VectorPolygon.CreateLineStar(displacement, Settings.Default.MineDrawRadius, Settings.Default.MineLineStarPoints), lineStarColour);
            lineBatch.DrawPolygon(VectorPolygon.CreateCircle(m_displacement, m_pulseValue * Settings.Default.MinePulseRadius, Settings.Default.CircleSmallSegments), Settings.Default.MinePulseColour * (1 - m_pulseValue));
        }

        public override void Update(GameTime gameTime)
        {
            m_pulseValue = (Settings.Default.MinePulseHertz * (float)gameTime.TotalGameTime.TotalSeconds + m_pulseShift) % 1;

            if (Vector2.Distance(m_displacement, m_levelScreen.Player.Displacement) < m_boundingRadius + m_levelScreen.Player.BoundingRadius)
            {
                Destroy();
                m_levelScreen.Player.DestroyExplosively();
            }
        }

        public override void Destroy()
        {
            // The explosion is given zero velocity because the mine does not move, and it is
            // spawned before base.Destroy runs.
            ActorHelper.Explosion(m_levelScreen, m_displacement, Vector2.Zero, Settings.Default.MineDestroyColour);

            base.Destroy();
        }

        #endregion
    }
}
