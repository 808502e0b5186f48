using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using ImpulseEditor.Properties;

namespace ImpulseEditor
{
    /// <summary>
    /// Maps level units to canvas pixels: the level is fitted into the canvas from its top left
    /// corner, at one scale for both axes. It also holds the zoom, which scales the actors' icons and
    /// not the level, the snapping grid, and the level properties the drawing reads.
    /// </summary>
    public static class DrawingHelper
    {
        #region Constants

        /// <summary>
        /// The game's gravity direction, in turns, for a level that leaves it unset: down.
        /// </summary>
        private const double DefaultGravityDirection = 0.5;

        #endregion

        #region Fields

        private static Canvas m_levelCanvas;
        private static Polygon m_levelRectangle;
        private static LevelProperties m_levelProperties;
        private static int m_zoomLevel = Settings.Default.ZoomMin;

        #endregion

        #region Properties

        /// <summary>
        /// The canvas the actors draw on.
        /// </summary>
        public static Canvas LevelCanvas
        {
            get { return m_levelCanvas; }
            set
            {
                m_levelCanvas = value;
                m_levelCanvas.SizeChanged += (sender, e) => UpdateLevelRectangle();
            }
        }

        /// <summary>
        /// The polygon that shows the level's area; its points follow the canvas size.
        /// </summary>
        public static Polygon LevelRectangle
        {
            get { return m_levelRectangle; }
            set
            {
                m_levelRectangle = value;
                UpdateLevelRectangle();
            }
        }

        /// <summary>
        /// The level's gravity direction in turns, which exit pads lie across.
        /// </summary>
        public static double GravityDirection
        {
            get
            {
                if (m_levelProperties == null || !m_levelProperties.GravitationalDirection.HasValue)
                {
                    return DefaultGravityDirection;
                }
                return m_levelProperties.GravitationalDirection.Value;
            }
        }

        /// <summary>
        /// Whole steps from ZoomMin to ZoomMax; actors that scale multiply their icon's size by it.
        /// </summary>
        public static int ZoomLevel
        {
            get { return m_zoomLevel; }
            set { m_zoomLevel = Math.Max(Settings.Default.ZoomMin, Math.Min(Settings.Default.ZoomMax, value)); }
        }

        /// <summary>
        /// How many grid cells span the level's width; 0 turns snapping off.
        /// </summary>
        public static double GridSize { get; set; }

        #endregion

        #region Public methods

        public static void SetLevelProperties(LevelProperties levelProperties)
        {
            m_levelProperties = levelProperties;
        }

        public static double Distance(Point a, Point b)
        {
            return (a - b).Length;
        }

        /// <summary>
        /// A point on the canvas, in pixels, as a point of the level.
        /// </summary>
        public static Point PixelsToProjection(Point pixels)
        {
            double scale = GetScale();
            return new Point(pixels.X / scale, pixels.Y / scale);
        }

        /// <summary>
        /// A length or coordinate of the level in canvas pixels.
        /// </summary>
        public static double ProjectionToPixels(double projection)
        {
            return projection * GetScale();
        }

        /// <summary>
        /// The nearest grid point, or the point itself while snapping is off.
        /// </summary>
        public static Point SnapToGrid(Point point)
        {
            if (GridSize <= 0)
            {
                return point;
            }
            double step = Settings.Default.LevelWidth / GridSize;
            return new Point(Math.Round(point.X / step) * step, Math.Round(point.Y / step) * step);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Pixels per level unit: the largest that fits the whole level into the canvas.
        /// </summary>
        private static double GetScale()
        {
            if (m_levelCanvas == null || m_levelCanvas.ActualWidth <= 0 || m_levelCanvas.ActualHeight <= 0)
            {
                return 1;
            }
            return Math.Min(m_levelCanvas.ActualWidth / Settings.Default.LevelWidth, m_levelCanvas.ActualHeight / Settings.Default.LevelHeight);
        }

        private static void UpdateLevelRectangle()
        {
            if (m_levelRectangle == null)
            {
                return;
            }
            double width = ProjectionToPixels(Settings.Default.LevelWidth);
            double height = ProjectionToPixels(Settings.Default.LevelHeight);
            m_levelRectangle.Points = new PointCollection { new Point(0, 0), new Point(width, 0), new Point(width, height), new Point(0, height) };
        }

        #endregion
    }
}
