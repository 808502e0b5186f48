/*
 * Draws the spawn point as a circle on the shared level canvas and writes its line in the level
 * file. The constructor adds the circle to DrawingHelper.LevelCanvas, so each instance keeps its
 * circle on screen until Destroy removes it. Draw sizes and places the circle from the level
 * coordinates and the zoom level.
 */
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using ImpulseEditor.Properties;

namespace ImpulseEditor
{
    /// <summary>
    /// Where the player's ship starts: one point, one per level, with no properties page (a
    /// double-click opens its coordinates).
    /// </summary>
    public class SpawnPoint : Actor
    {
        #region Fields
        /// <summary>
        /// The circle is added to the canvas once, in the constructor. After that, Draw only moves
        /// and sizes it.
        /// </summary>
        private Ellipse m_circle = new Ellipse();
        #endregion Fields

        #region Constructors
        public SpawnPoint()
            : base()
        {
            HasPropertiesPage = false;
            // The radius is in level units, and Draw scales it by the zoom level.
            m_radius = Settings.Default.SpawnPointRadius;

            m_circle.StrokeThickness = Settings.Default.BrushThickness;
            m_circle.Stroke = new SolidColorBrush(Settings.Default.SpawnPointColour);
            DrawingHelper.LevelCanvas.Children.Add(m_circle);
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// The copy starts at the ultimate owner's point. Its own constructor adds a second circle
        /// to the canvas.
        /// </summary>
        public override Actor Clone()
        {
            SpawnPoint spawnPoint = new SpawnPoint();
            spawnPoint.MoveTo(GetUltimateOwner().Point);
            return spawnPoint;
        }

        public override void Destroy()
        {
            DrawingHelper.LevelCanvas.Children.Remove(m_circle);
        }

        public override void Draw()
        {
            // With radius 0.15 and zoom 2, zoomedRadius is 0.3. The circle's top-left is then
            // (m_x−0.3, m_y−0.3) and its size 0.6 by 0.6, which keeps it centred on (m_x, m_y)
            // once each value is converted to pixels.
            double zoomedRadius = m_radius * DrawingHelper.ZoomLevel;
            Canvas.SetLeft(m_circle, DrawingHelper.ProjectionToPixels(m_x - zoomedRadius));
            Canvas.SetTop(m_circle, DrawingHelper.ProjectionToPixels(m_y - zoomedRadius));
            m_circle.Height = DrawingHelper.ProjectionToPixels(zoomedRadius * 2);
            m_circle.Width = DrawingHelper.ProjectionToPixels(zoomedRadius * 2);
        }

        public override string ToString()
        {
            return string.Format(base.ToString(), Settings.Default.FileLevelSpawnPoint);
        }

        /// <summary>
        /// Invariant culture keeps the decimal point as '.', so with the default keys a point at
        /// (1.5, 2) writes as Spawn=1.5,2 under any locale.
        /// </summary>
        public override string WriteLevelLine()
        {
            // "prefix=x,y", the 3-part layout the loaders expect.
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}",
                Settings.Default.FileLevelSpawnPoint,
                Settings.Default.FileLevelDelimiterEquals,
                m_x,
                Settings.Default.FileLevelDelimiterComma,
                m_y);
        }
        #endregion Methods
    }
}
