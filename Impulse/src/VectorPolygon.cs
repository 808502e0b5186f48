/*
 * Holds a polygon's base points together with a separate array for transformed points. Transform
 * writes the base points through a matrix into that second array and leaves the base points
 * unchanged. Static factories build a circle outline or a star of spokes around a centre.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Impulse
{
    class VectorPolygon
    {
        private Vector2[] points;
        private Vector2[] transformedPoints;

        #region Accessors

        public Vector2[] Points
        {
            get { return points; }
        }

        public Vector2[] TransformedPoints
        {
            get { return transformedPoints; }
        }

        #endregion

        public VectorPolygon(Vector2[] points)
        {
            this.points = points;
            // Gives Transform a separate destination array of matching length; until Transform is
            // first called, it holds the base points.
            transformedPoints = (Vector2[])points.Clone();
        }

        public void Transform(Matrix matrix)
        {
            // Overwrites all points.Length transformed entries, starting at index 0.
            Vector2.Transform(points, 0, ref matrix, transformedPoints, 0, points.Length);
        }

        public static VectorPolygon CreateCircle(Vector2 center, float radius, int segments)
        {
            Vector2[] points = new Vector2[segments];
            
            //360 degrees = 6.2831855 rad
            float radIncrement = MathHelper.TwoPi / points.Length;
            
            for (int i = 0; i <= points.Length - 1; i++)
            {
                // Sine drives x and cosine drives y, so the first point lies at centre + (0,
                // radius). Rounding to 4 decimals turns near-zero values such as sin(π) ≈ -8.7e-8
                // into 0. With 4 segments, the points are (cx, cy+r), (cx+r, cy), (cx, cy−r),
                // (cx−r, cy).
                points[i] = new Vector2(center.X + (radius * (float)Math.Round(Math.Sin(radIncrement * i), 4)), center.Y + (radius * (float)Math.Round(Math.Cos(radIncrement * i), 4)));
            }

            return new VectorPolygon(points);
        }

        public static VectorPolygon CreateLineStar(Vector2 center, float radius, int points)
        {
            //360 degrees = 6.2831855 rad
            Vector2[] lines = new Vector2[points * 2];
            // The step is divided by twice the tip count, but i advances by 2, so tips end up
            // 2π/points apart; for 3 points the tips sit at 0, 2π/3 and 4π/3.
            float radIncrement = MathHelper.TwoPi / lines.Length;

            for (int i = 0; i <= lines.Length - 1; i += 2)
            {
                lines[i] = new Vector2(center.X + (radius * (float)Math.Round(Math.Sin(radIncrement * i), 4)), center.Y + (radius * (float)Math.Round(Math.Cos(radIncrement * i), 4)));
                // Each tip is followed by the centre, so consecutive pairs form spokes.
                lines[i + 1] = center;
            }

            return new VectorPolygon(lines);
        }
    }
}
