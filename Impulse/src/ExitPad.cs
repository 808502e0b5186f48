/*
 * Acts as a landing target: a straight pad starts at the actor's position and is laid a quarter
 * turn from the level's gravity direction, and a second line keeps sliding out from it and fading.
 * The pad's far end is worked out once, on the first Draw or Update, from the pad length and the
 * gravity direction read at that moment. Each Update checks whether the living player is slow
 * enough and close enough to the pad. If so, the level is marked won, a FakePlayerVictory is added
 * at the player's position and the real player is destroyed.
 */
using Microsoft.Xna.Framework;

namespace Impulse
{
    class ExitPad : Actor
    {
        #region Fields (Private)

        /// <summary>
        /// Far end of the pad; it stays zero until DetermineEndPoint first runs.
        /// </summary>
        private Vector2 m_padEnd;
        private float m_padLength;
        /// <summary>
        /// Lets DetermineEndPoint compute the end point only once, so later changes to gravity do
        /// not move the pad.
        /// </summary>
        private bool m_padLengthDetermined;

        /// <summary>
        /// Pulse phase in [0, 1), set from game time in Update and read by Draw.
        /// </summary>
        private float m_pulseValue;

        #endregion

        #region Properties

        public Line Line
        {
            get { return new Line(m_displacement, m_padEnd); }
        }

        #endregion

        #region Constructors

        public ExitPad(LevelScreen levelScreen, Vector2 displacement, float padLength)
            : base(levelScreen, displacement)
        {
            m_actorType = ActorType.ExitPad;

            m_displacement = displacement;
            m_padLength = padLength;
        }

        #endregion

        #region Public Methods

        public override void Draw(LineBatch lineBatch)
        {
            DetermineEndPoint();

            lineBatch.DrawLine(m_displacement, m_padEnd, Settings.Default.ExitPadColour);

            // Maps the phase onto the configured pulse range: min 2, max 10 and phase 0.25 give 4.
            // The copy line is drawn that far out and fades to nothing as the phase nears 1.
            float value = m_pulseValue * (Settings.Default.ExitPadPulseRangeMax - Settings.Default.ExitPadPulseRangeMin) + Settings.Default.ExitPadPulseRangeMin;

            Vector2 perpendicular = GeometryHelper.GetUnitVectorFromAngle(m_levelScreen.LevelProperties.GravityDirection - 0.5f);
            Vector2 upper = m_displacement + value * perpendicular;
            Vector2 lower = m_padEnd + value * perpendicular;

            lineBatch.DrawLine(upper, lower, Settings.Default.ExitPadPulseColour * (1 - m_pulseValue));
        }

        public override void Update(GameTime gameTime)
        {
            Player player = m_levelScreen.Player;

            DetermineEndPoint();

            // Multiplication runs before %, so this is the fractional part of hertz times seconds:
            // 0.5 Hz at 3.4 s gives 0.7.
            m_pulseValue = Settings.Default.ExitPadPulseHertz * (float)gameTime.TotalGameTime.TotalSeconds % 1;

            Vector2 nearestPoint = GeometryHelper.GetNearestPointOnLine(ActorHelper.GetLine(this), m_levelScreen.Player.Displacement);

            float altitude = Vector2.Distance(nearestPoint, m_levelScreen.Player.Displacement);

            // Skipping a destroyed player keeps the victory from firing again after the player has
            // been destroyed below.
            if (!player.Destroyed)
            {
                // A landing needs two things. The speed must be under the limit, and the distance
                // from the player's centre to the nearest point on the pad must be under the
                // bounding radius scaled by the tolerance.
                if (player.Velocity.Length() < Settings.Default.ExitPadMaxLandingSpeed && altitude < Settings.Default.PlayerBoundingRadius * Settings.Default.ExitPadAltitudeTolerance)
                {
                    AudioHelper.SoundVictory(m_levelScreen.Player.Displacement);
                    m_levelScreen.Victory = true;
                    m_levelScreen.AddActor(new FakePlayerVictory(m_levelScreen, m_levelScreen.Player.Displacement));
                    m_levelScreen.Player.Destroy();
                }
            }
        }

        #endregion

        #region Private Methods

        private void DetermineEndPoint()
        {
            if (!m_padLengthDetermined)
            {
                m_padLengthDetermined = true;

                m_padEnd = m_displacement + GeometryHelper.GetUnitVectorFromAngle(m_levelScreen.LevelProperties.GravityDirection - 0.25f) * m_padLength;
            }
        }

        #endregion
    }
}
