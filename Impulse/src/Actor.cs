/*
 * Serves as the base for every object in a level: it stores the owning LevelScreen, a position, a
 * collision radius, a type tag and a destroyed flag, while subclasses supply Draw and Update.
 * Destroy runs Silence before setting the flag, and ImpulseGame also calls Silence on every actor
 * whenever a level is left.
 */
using Microsoft.Xna.Framework;

namespace Impulse
{
    abstract class Actor
    {
        public Actor(LevelScreen levelScreen, Vector2 displacement, float boundingRadius)
        {
            m_levelScreen = levelScreen;
            m_boundingRadius = boundingRadius;
            m_displacement = displacement;
        }

        /// <summary>
        /// Constructors that take no radius leave m_boundingRadius at 0, so GeometryHelper's
        /// radius-based line and actor tests treat this actor as having no extent.
        /// </summary>
        public Actor(LevelScreen levelScreen, Vector2 displacement)
        {
            m_displacement = displacement;
            m_levelScreen = levelScreen;
        }

        public Actor(LevelScreen levelScreen, float boundingRadius)
        {
            m_boundingRadius = boundingRadius;
            m_levelScreen = levelScreen;
        }

        public Actor(LevelScreen levelScreen)
        {
            m_levelScreen = levelScreen;
        }
        
        public abstract void Draw(LineBatch lineBatch);
        public abstract void Update(Microsoft.Xna.Framework.GameTime gameTime);

        public virtual void Destroy()
        {
            Silence();
            m_destroyed = true;
        }

        public virtual void Silence()
        {
        }

        public bool Destroyed
        {
            get { return m_destroyed; }
        }

        public Vector2 Displacement
        {
            get
            {
                return m_displacement;
            }

            set
            {
                m_displacement = value;
            }
        }

        public float BoundingRadius
        {
            get { return m_boundingRadius; }
        }

        public ActorType ActorType
        {
            get { return m_actorType; }
        }

        protected LevelScreen m_levelScreen;
        protected Vector2 m_displacement = Vector2.Zero;
        protected bool m_destroyed;
        protected float m_boundingRadius;
        /// <summary>
        /// No setter exists here; a subclass must assign it, or it keeps the enum's default value
        /// when GeometryHelper filters for fences, walls and exit pads.
        /// </summary>
        protected ActorType m_actorType;
    }
}
