using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Impulse
{
    /// <summary>
    /// Abstract class defines a generic framework for turrets.
    /// </summary>
    internal abstract class Turret : Actor
    {
        #region Fields
        
        // Clockwise
        private float m_facing;
        // Clockwise
        protected float m_turnSpeed;

        /// <summary>
        /// Keeps the turret-on sound from playing when the player is already in sight on the first
        /// update.
        /// </summary>
        protected bool m_firstUpdate = true;
        protected float m_cooldownTime;
        protected float m_aimTime;
        protected float m_timer;
        protected bool m_isCooldown;

        // If player is in view (positive LOS)
        protected bool m_canSeePlayer;

        #endregion

        #region Properties

        /// <summary>
        /// Each subclass decides what firing means; Update calls this once whenever the aim timer
        /// runs out while the player is in sight.
        /// </summary>
        public abstract void Shoot();

        protected float Facing
        {
            get { return m_facing; }
            // Wraps the facing into one turn only for positive values, e.g. 1.25 becomes 0.25; a
            // negative value stays negative, e.g. -1.25 becomes -0.25.
            set { m_facing = value % 1.0f; }
        }

        #endregion

        #region Ctor

        public Turret(LevelScreen levelScreen, Vector2 displacement,
                        float facing, float turnSpeed, float cooldown, float aimTime)
            : base(levelScreen, displacement, Settings.Default.TurretBoundingRadius)
        {
            m_facing = facing;
            m_turnSpeed = turnSpeed;

            m_cooldownTime = cooldown;
            m_aimTime = aimTime;
            // The first shot comes only after a full aim period, not on the first update.
            m_timer = aimTime;
        }

        #endregion

        #region Methods

        public sealed override void Update(GameTime gameTime)
        {
            // A destroyed player counts as out of sight, so turrets stop tracking and firing after
            // the player dies.
            if (GeometryHelper.IsLineOfSight(m_levelScreen.Actors, this, m_levelScreen.Player)
                && !m_levelScreen.Player.Destroyed)
            {
                // Is in LOS

                if (!m_canSeePlayer && !m_firstUpdate)
                {
                    AudioHelper.SoundTurretOn(m_displacement);
                }

                m_canSeePlayer = true;

                // Facing changes by at most turnSpeed times the elapsed seconds per update, e.g.
                // 0.5 at 60 fps gives about 0.0083 per frame.
                float delta = GeometryHelper.TurnToFace(m_displacement, Facing, m_levelScreen.Player.Displacement);

                // If new turn would exceed its max possible turn rate within this update, limit the turn.
                Facing += MathHelper.Clamp(delta, -1.0f * (float)gameTime.ElapsedGameTime.TotalSeconds * m_turnSpeed, (float)gameTime.ElapsedGameTime.TotalSeconds * m_turnSpeed);

                m_timer -= (float)gameTime.ElapsedGameTime.TotalSeconds;

                if (m_timer <= 0)
                {
                    // Perform action depending on current state.
                    if (!m_isCooldown)
                    {
                        // Is firing
                        Shoot();
                        m_timer = m_cooldownTime; // Start cooldown
                    }
                    else
                    {
                        // Is cooling down
                        m_timer = m_aimTime; // Start aiming
                    }

                    // Toggle state
                    m_isCooldown = !m_isCooldown;
                }
            }
            else
            {
                // Is not in LOS

                if (m_canSeePlayer && !m_levelScreen.Player.Destroyed)
                {
                    // No off sound when the player vanished by dying.
                    AudioHelper.SoundTurretOff(m_displacement);
                }

                m_canSeePlayer = false;

                // Move towards what the next shot would be until aim time over

                if (m_isCooldown)
                {
                    // Not time to fire again, but need to go back to aim.
                    m_timer -= (float)gameTime.ElapsedGameTime.TotalSeconds;

                    // A cooldown that runs out unseen goes back to aiming with a full aim timer,
                    // so the first shot after the player reappears waits a whole aim period.
                    if (m_timer < 0)
                    {
                        // As can't see player and not firing, reset turret so it is ready to fire when player comes back into view
                        m_isCooldown = false;
                        m_timer = m_aimTime;
                    }
                }
                else
                {
                    // While aiming and unseen the timer keeps being reset, so aim progress is lost
                    // whenever line of sight breaks.
                    m_timer = m_aimTime;
                }
            }

            m_firstUpdate = false;
        }

        #endregion
    }
}
