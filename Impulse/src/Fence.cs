/*
 * Draws a fixed line-segment hazard with a random electric crackle; Update is empty, so all
 * behaviour lives in Draw. Draw turns the player's distance from the segment into a crackle
 * chance, and ForceCrackle makes the next Draw crackle regardless of chance or frame rate, after
 * which the request is cleared. The segment is set at construction and exposed through Line, the
 * actor sits at its midpoint, and its bounding radius is zero.
 */
using Microsoft.Xna.Framework;

namespace Impulse
{
    /// <summary>
    /// An axis-aligned fence that kills the player for touching.
    /// </summary>
    internal class Fence : Actor
    {
        #region Fields

        private Line m_fencePosition;
        /// <summary>
        /// Set by ForceCrackle and cleared only inside Draw's crackle branch, which a set flag
        /// always enters, so a request lasts exactly one drawn frame.
        /// </summary>
        private bool m_forceActivate = false;

        #endregion

        #region Properties

        public Line Line
        {
            get { return m_fencePosition; }
        }

        #endregion

        #region Ctor
        public Fence(LevelScreen levelScreen, Vector2 start, Vector2 end)
            : base(levelScreen, (start + end) * 0.5f, 0)
        {
            m_actorType = ActorType.Fence;
            m_fencePosition = new Line(start, end);
        }

        public Fence(LevelScreen levelScreen, Line line)
            : base(levelScreen, (line.VectorA + line.VectorB) * 0.5f, 0)
        {
            m_actorType = ActorType.Fence;
            m_fencePosition = line;
        }
        #endregion

        #region Methods

        public void ForceCrackle()
        {
            m_forceActivate = true;
        }

        public override void Draw(LineBatch lineBatch)
        {
            Color colour = Settings.Default.FenceColourDull;

            float crackleProbability = Settings.Default.FenceActiveMinProbability;

            if (!m_levelScreen.Player.Destroyed)
            {
                // The chance is the range minus the gap from the segment to the player's centre,
                // clamped. When the gap equals CracklePlayerMaxRange the raw value is 0 and the
                // minimum applies, and the closer the player, the nearer it gets to the maximum.
                crackleProbability = MathHelper.Clamp(Settings.Default.CracklePlayerMaxRange - GeometryHelper.GetShortestDistance(m_fencePosition, m_levelScreen.Player.Displacement), 
                    Settings.Default.FenceActiveMinProbability, Settings.Default.FenceActiveMaxProbability);
            }

            // If close to player, animate fence
            if (m_forceActivate || (!m_levelScreen.RunningSlowly && RandomHelper.GetNextFloat() < crackleProbability))
            {
                colour = Settings.Default.FenceColourActive;
                ActorHelper.DrawLightningCrackle(lineBatch, m_fencePosition.VectorA, m_fencePosition.VectorB, colour, Settings.Default.CrackleWidthRatioActor, true, true);

                // If passed close to player, animate arc between player and fence
                bool playerClose = GeometryHelper.GetShortestDistance(m_fencePosition, m_levelScreen.Player.Displacement) < Settings.Default.CracklePlayerMaxRange;
                if (playerClose && !m_levelScreen.Player.Destroyed && RandomHelper.GetNextFloat() < Settings.Default.CracklePlayerProbability)
                {
                    ActorHelper.DrawLightningCrackle(lineBatch, GeometryHelper.GetRandomPointOnLine(m_fencePosition),
                                    GeometryHelper.GetRandomPointOnActorEdge(m_levelScreen.Player), colour, Settings.Default.CrackleWidthRatioActor, true, false);
                }

                m_forceActivate = false;
            }

            // The plain segment is drawn last on every frame, in the active colour on crackle
            // frames and the dull colour otherwise.
            lineBatch.DrawLine(m_fencePosition.VectorA, m_fencePosition.VectorB, colour);
        }

        public override void Update(GameTime gameTime)
        {

        }

        #endregion
    }
}
