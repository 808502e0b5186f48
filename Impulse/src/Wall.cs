/*
 * Provides a fixed line-segment obstacle: the actor's position is the segment's midpoint and its
 * bounding radius is zero, so the segment itself carries all the geometry. Walls draw their line
 * every frame and do nothing on update.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Impulse
{
    class Wall : Actor
    {
        private Line m_wallPosition;

        public Line Line
        {
            get { return m_wallPosition; }
        }

        private Color m_colour = Settings.Default.WallColour;
        /// <summary>
        /// Both constructors place the actor at the segment's midpoint.
        /// </summary>
        public Wall(LevelScreen levelScreen, Vector2 start, Vector2 end)
            : base(levelScreen, (start + end) * 0.5f, 0)
        {
            m_wallPosition = new Line(start, end);
            m_actorType = ActorType.Wall;
        }

        public Wall(LevelScreen levelScreen, Line line)
            : base(levelScreen, (line.VectorA + line.VectorB) * 0.5f, 0)
        {
            m_wallPosition = line;
            m_actorType = ActorType.Wall;
        }

        public override void Draw(LineBatch lineBatch)
        {
            lineBatch.DrawLine(m_wallPosition.VectorA, m_wallPosition.VectorB, m_colour);
        }

        public override void Update(GameTime gameTime)
        {

        }
    }
}
