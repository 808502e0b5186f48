/*
 * Holds one level's tunable settings and keeps each within a range. Most numeric setters clamp to
 * zero or above, drag to [0, 1], bounce elasticity between a configured minimum and 1, and the
 * spawn point to the screen. Gravity is stored as a strength and a direction, and either setter
 * rebuilds the cached GravityVector, so readers of that vector never combine the two themselves.
 * The constructor seeds defaults and assigns several fields directly, so those values skip the
 * setters' clamps; it builds the gravity vector last.
 */
using Microsoft.Xna.Framework;

namespace Impulse
{
    class LevelProperties
    {
        #region Fields

        private Color m_backgroundColour = Settings.Default.BackgroundColour;
        /// <summary>
        /// Cached result of CalculateGravityVector; only the gravity setters and the constructor
        /// refresh it.
        /// </summary>
        private Vector2 m_gravityVector;
        private float m_gravityStrength;
        /// <summary>
        /// Direction in whole turns, since CalculateGravityVector multiplies it by two pi; 0.25 is
        /// a quarter turn.
        /// </summary>
        private float m_gravityDirection;

        private float m_timeLimitInitial;
        /// <summary>
        /// The current time and fuel values are not set by the constructor and start at zero.
        /// </summary>
        private float m_timeLimitCurrent;
        private float m_fuelLimitInitial;
        private float m_fuelLimitCurrent;

        private float m_dragCoefficient;
        private float m_bounceElasticity;
        private float m_terminalVelocity;
        private float m_thrusterStrength;
        private float m_hullImpactRating;

        private Vector2 m_spawnPoint;

        #endregion

        #region Properties

        public Vector2 GravityVector { get { return m_gravityVector; } }

        public float GravityStrength
        {
            get { return m_gravityStrength; }
            set {
                // The field is written before CalculateGravityVector, which reads it back through
                // the property.
                m_gravityStrength = MathHelper.Clamp(value, 0, float.MaxValue);
                CalculateGravityVector();
            }
        }

        public float GravityDirection
        {
            get { return m_gravityDirection; }
            set
            {
                m_gravityDirection = value;
                CalculateGravityVector();
            }
        }

        public float DragCoefficient
        {
            get { return m_dragCoefficient; }
            set { m_dragCoefficient = MathHelper.Clamp(value, 0, 1); }
        }

        public float BounceElasticity
        {
            get { return m_bounceElasticity; }
            set { m_bounceElasticity = MathHelper.Clamp(value, Settings.Default.BounceElasticityMinimum, 1); }
        }

        public float TimeLimitInitial
        {
            get { return m_timeLimitInitial; }
            set { m_timeLimitInitial = MathHelper.Clamp(value, 0, float.MaxValue); }
        }

        public float TimeLimitCurrent
        {
            get { return m_timeLimitCurrent; }
            set { m_timeLimitCurrent = MathHelper.Clamp(value, 0, float.MaxValue); }
        }

        public float FuelLimitInitial
        {
            get { return m_fuelLimitInitial; }
            set { m_fuelLimitInitial = MathHelper.Clamp(value, 0, float.MaxValue); }
        }

        public float FuelLimitCurrent
        {
            get { return m_fuelLimitCurrent; }
            set { m_fuelLimitCurrent = MathHelper.Clamp(value, 0, float.MaxValue); }
        }

        public float TerminalVelocity
        {
            get { return m_terminalVelocity; }
            set { m_terminalVelocity = MathHelper.Clamp(value, 0, float.MaxValue); }
        }

        public float ThrusterStrength
        {
            get { return m_thrusterStrength; }
            set { m_thrusterStrength = MathHelper.Clamp(value, 0, float.MaxValue); }
        }

        public float HullImpactRating
        {
            get { return m_hullImpactRating; }
            set { m_hullImpactRating = MathHelper.Clamp(value, 0, float.MaxValue); }
        }

        public Vector2 SpawnPoint
        {
            get { return m_spawnPoint; }
            set
            {
                // Each coordinate is clamped separately, so a point off one edge slides along that
                // edge instead of being rejected.
                m_spawnPoint.X = GeometryHelper.ClampXToScreen(value.X);
                m_spawnPoint.Y = GeometryHelper.ClampYToScreen(value.Y);
            }
        }

        public string LevelName { get; set; }

        public string LevelAuthor { get; set; }

        public bool IsTimeLimit { get; set; }

        public bool IsFuelLimit { get; set; }
        

        #endregion

        #region Constructors

        public LevelProperties()
        {
            m_bounceElasticity = Settings.Default.DefaultLevelBounceElasticity;

            LevelName = StringTable.DefaultLevelName;
            LevelAuthor = StringTable.DefaultLevelAuthor;

            IsTimeLimit = false;
            // With no time or fuel limit, the initial value is float.MaxValue, so it acts as
            // unbounded.
            m_timeLimitInitial = float.MaxValue;

            IsFuelLimit = false;
            m_fuelLimitInitial = float.MaxValue;

            // These two go through their setters and so are clamped, while the lines around them
            // assign fields directly.
            TerminalVelocity = Settings.Default.DefaultLevelTerminalVelocity;
            ThrusterStrength = Settings.Default.DefaultLevelThrusterStrength;

            m_gravityStrength = Settings.Default.DefaultLevelGravityStrength;
            m_gravityDirection = Settings.Default.DefaultLevelGravityDirection;
            m_hullImpactRating = Settings.Default.DefaultLevelHullImpactRating;

            m_spawnPoint = Settings.Default.DefaultLevelSpawn;
            // Must come after the gravity fields are set; until then the cached vector is zero.
            CalculateGravityVector();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Starts from a vector pointing along negative Y at the given strength, then rotates it
        /// about Z by the direction converted to radians. Strength 10 at direction 0 gives (0,
        /// -10). At direction 0.25 the quarter-turn rotation gives (10, 0).
        /// </summary>
        private void CalculateGravityVector()
        {
            Vector2 gravityNeutral = Vector2.UnitY * GravityStrength * -1;
            Matrix rotation = Matrix.CreateRotationZ(GravityDirection * MathHelper.TwoPi);

            m_gravityVector = Vector2.Transform(gravityNeutral, rotation);
        }

        #endregion
    }
}
