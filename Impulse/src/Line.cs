using System.Linq;
using Microsoft.Xna.Framework;

namespace Impulse
{
    /// <summary>
    /// A line between two points, with access to the points as vectors or as single coordinates.
    /// </summary>
    class Line
    {
        public Vector2 VectorA
        {
            get
            {
                // A new copy is returned each time, so changing the returned vector does not move
                // the line. Set the property to change the point.
                return new Vector2(a.X, a.Y);
            }
            set
            {
                a.X = value.X;
                a.Y = value.Y;
            }
        }
        public Vector2 VectorB
        {
            get
            {
                return new Vector2(b.X, b.Y);
            }
            set
            {
                b.X = value.X;
                b.Y = value.Y;
            }
        }
        /// <summary>
        /// Both points start at the origin, so a line built with the parameterless constructor has
        /// zero length until its points are set.
        /// </summary>
        private Vector2 a = new Vector2(0f, 0f);
        private Vector2 b = new Vector2(0f, 0f);
        /// <summary>
        /// The coordinates are copied one by one into the private fields. Later changes to the
        /// arguments do not affect the line.
        /// </summary>
        public Line(Vector2 startPoint, Vector2 endPoint)
        {
            a.X = startPoint.X;
            a.Y = startPoint.Y;
            b.X = endPoint.X;
            b.Y = endPoint.Y;
        }
        /// <summary>
        /// Creates a line from the coordinates of its start and end points.
        /// </summary>
        public Line(float startX, float startY, float endX, float endY)
        {
            a.X = startX;
            a.Y = startY;
            b.X = endX;
            b.Y = endY;
        }
        /// <summary>
        /// Default constructor. A vector of zero length at the coordinate origin is initialized. This is the same as the four-argument constructor called with zero parameters.
        /// </summary>
        public Line()
        {

        }
        public float PointAX
        {
            get
            {
                return a.X;
            }
            set
            {
                a.X = value;
            }
        }
        public float PointAY
        {
            get
            {
                return a.Y;
            }
            set
            {
                a.Y = value;
            }
        }
        public float PointBX
        {
            get
            {
                return b.X;
            }
            set
            {
                b.X = value;
            }
        }
        public float PointBY
        {
            get
            {
                return b.Y;
            }
            set
            {
                b.Y = value;
            }
        }
    }
}
