using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Impulse
{
    /// <summary>
    /// Collects coloured lines between Begin and End and draws them in End as one line list through
    /// a stock BasicEffect with vertex colours. Lines are in pixels until a projection is set.
    /// </summary>
    class LineBatch
    {
        #region Constants

        /// <summary>
        /// How many fading copies of a moving outline trail behind it when motion blur is on.
        /// </summary>
        private const int MotionBlurCopies = 4;

        /// <summary>
        /// Seconds of movement between two trailing copies.
        /// </summary>
        private const float MotionBlurSecondsPerCopy = 0.015f;

        #endregion

        #region Fields

        private GraphicsDevice m_device;
        private BasicEffect m_effect;
        private List<VertexPositionColor> m_vertices = new List<VertexPositionColor>();
        private bool m_projectionSet;
        private bool m_usingMotionBlur;

        #endregion

        #region Constructor

        public LineBatch(GraphicsDevice device)
        {
            m_device = device;
            m_effect = new BasicEffect(device);
            m_effect.VertexColorEnabled = true;
            m_effect.TextureEnabled = false;
            m_effect.LightingEnabled = false;
            m_effect.World = Matrix.Identity;
            m_effect.View = Matrix.Identity;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Starts a new batch, dropping any lines not yet drawn.
        /// </summary>
        public void Begin()
        {
            m_vertices.Clear();
        }

        /// <summary>
        /// Draws every line collected since Begin.
        /// </summary>
        public void End()
        {
            if (m_vertices.Count == 0)
            {
                return;
            }

            if (!m_projectionSet)
            {
                // Pixel coordinates: (0, 0) at the top left of the viewport, y growing downwards.
                Viewport viewport = m_device.Viewport;
                m_effect.Projection = Matrix.CreateOrthographicOffCenter(0, viewport.Width, viewport.Height, 0, 0, 1);
            }

            m_device.BlendState = BlendState.AlphaBlend;
            m_device.DepthStencilState = DepthStencilState.None;
            m_device.RasterizerState = RasterizerState.CullNone;

            VertexPositionColor[] vertices = m_vertices.ToArray();
            foreach (EffectPass pass in m_effect.CurrentTechnique.Passes)
            {
                pass.Apply();
                m_device.DrawUserPrimitives(PrimitiveType.LineList, vertices, 0, vertices.Length / 2);
            }
            m_vertices.Clear();
        }

        public void DrawLine(Vector2 a, Vector2 b, Color colour)
        {
            DrawLine(a, b, colour, colour);
        }

        /// <summary>
        /// Draws a line whose colour runs from colourA at a to colourB at b.
        /// </summary>
        public void DrawLine(Vector2 a, Vector2 b, Color colourA, Color colourB)
        {
            m_vertices.Add(new VertexPositionColor(new Vector3(a, 0), colourA));
            m_vertices.Add(new VertexPositionColor(new Vector3(b, 0), colourB));
        }

        /// <summary>
        /// Draws the closed outline through the polygon's points.
        /// </summary>
        public void DrawPolygon(VectorPolygon polygon, Color colour)
        {
            DrawPolygon(polygon.TransformedPoints, Vector2.Zero, colour);
        }

        /// <summary>
        /// With motion blur on, fading copies of the outline trail behind it, against the velocity;
        /// with it off, or standing still, only the polygon is drawn.
        /// </summary>
        public void DrawPolygonPerhapsWithMotionBlur(VectorPolygon polygon, Color colour, Vector2 displacement, Vector2 velocity)
        {
            if (m_usingMotionBlur && velocity.LengthSquared() > 0)
            {
                for (int i = MotionBlurCopies; i > 0; i--)
                {
                    float fade = 1f - (float)i / (MotionBlurCopies + 1);
                    DrawPolygon(polygon.TransformedPoints, -velocity * MotionBlurSecondsPerCopy * i, colour * (fade * 0.5f));
                }
            }

            DrawPolygon(polygon, colour);
        }

        /// <summary>
        /// Sets the world-to-screen projection for the lines from now on. The zoom level is
        /// accepted with it; lines stay one pixel wide at every zoom.
        /// </summary>
        public void SetProjection(Matrix projection, float zoomLevel)
        {
            m_effect.Projection = projection;
            m_projectionSet = true;
        }

        public void SetUsingMotionBlur(bool usingMotionBlur)
        {
            m_usingMotionBlur = usingMotionBlur;
        }

        #endregion

        #region Private methods

        private void DrawPolygon(Vector2[] points, Vector2 offset, Color colour)
        {
            for (int i = 0; i < points.Length; i++)
            {
                DrawLine(points[i] + offset, points[(i + 1) % points.Length] + offset, colour);
            }
        }

        #endregion
    }
}
