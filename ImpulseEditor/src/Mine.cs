/*
 * Places a mine in the level editor. Its constructor puts a three-line star and a blast-radius
 * circle on the shared DrawingHelper.LevelCanvas. Draw repositions those shapes from the world
 * position whenever the view changes, and Destroy takes them off the canvas again. Clone, ToString
 * and WriteLevelLine read the position and Phase to produce a copy, a list-box label and a
 * level-file line.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using ImpulseEditor.Properties;

#pragma warning disable 0618
namespace ImpulseEditor
{
    /// <summary>
    /// A mine adds a single value, Phase, to Actor, and that value is written as the last field of
    /// its level line.
    /// </summary>
    public class Mine: Actor
    {
        #region Variables

        /// <summary>
        /// The phase offset between the mine expanding and contracting.
        /// </summary>
        public double Phase
        {
            get;
            set;
        }

        /// <summary>
        /// The three lines form the star through the mine's centre, and m_circle shows the blast
        /// area; all four are added to the canvas in the constructor and stay there until Destroy
        /// removes them.
        /// </summary>
        private Line m_line1 = new Line();
        private Line m_line2 = new Line();
        private Line m_line3 = new Line();
        private Ellipse m_circle = new Ellipse();

        #endregion

        #region Initalization

        public Mine()
        {
            // Initialize members
            this.m_radius = Settings.Default.MineRadius;
            this.Phase = 0;

            // Graphical settings.
            this.m_line1.StrokeThickness = Settings.Default.BrushThickness;
            this.m_line2.StrokeThickness = Settings.Default.BrushThickness;
            this.m_line3.StrokeThickness = Settings.Default.BrushThickness;
            this.m_circle.StrokeThickness = Settings.Default.BrushThickness;
            this.m_line1.Stroke = new SolidColorBrush(Settings.Default.MineColour);
            this.m_line2.Stroke = new SolidColorBrush(Settings.Default.MineColour);
            this.m_line3.Stroke = new SolidColorBrush(Settings.Default.MineColour);
            this.m_circle.Stroke = new SolidColorBrush(Settings.Default.MineColour);
            // Adding the shapes here means every Mine, including one made by Clone, is on the
            // canvas as soon as it exists, before any Draw call has placed them.
            DrawingHelper.LevelCanvas.Children.Add(this.m_line1);
            DrawingHelper.LevelCanvas.Children.Add(this.m_line2);
            DrawingHelper.LevelCanvas.Children.Add(this.m_line3);
            DrawingHelper.LevelCanvas.Children.Add(this.m_circle);
        }

        #endregion

        #region Draw Methods

        /// <summary>
        /// Copy constructor to clone mines.
        /// </summary>
        public override Actor Clone()
        {
            Mine theMine = new Mine();
            // Values are copied from the ultimate owner rather than from this instance, so the
            // cast needs that owner to be a Mine; otherwise theParent is null and the next line
            // throws.
            Mine theParent = this.GetUltimateOwner() as Mine;

            // MoveTo clamps the copied point into the level, between 0 and LevelWidth horizontally
            // and between 0 and LevelHeight vertically.
            theMine.MoveTo(theParent.Point);
            theMine.Phase = theParent.Phase;
            return theMine;
        }

        /// <summary>
        /// Called by the DrawingHelper to clean up.
        /// </summary>
        public override void Destroy()
        {
            DrawingHelper.LevelCanvas.Children.Remove(this.m_line1);
            DrawingHelper.LevelCanvas.Children.Remove(this.m_line2);
            DrawingHelper.LevelCanvas.Children.Remove(this.m_line3);
            DrawingHelper.LevelCanvas.Children.Remove(this.m_circle);
        }

        /// <summary>
        /// Called by the DrawingHelper to draw all the actors when zooming or panning.
        /// </summary>
        public override void Draw()
        {
            // Drawing the cross
            double theRadius = this.m_radius * DrawingHelper.ZoomLevel;
            // The vertical stroke spans the full scaled radius each way, while the two diagonals
            // reach two thirds of it; for example, radius 9 at zoom 1 gives a line from y-9 to y+9
            // and diagonals from (x-6, y+6) to (x+6, y-6) and from (x-6, y-6) to (x+6, y+6).
            this.m_line1.X1 = DrawingHelper.ProjectionToPixels(this.m_x);
            this.m_line1.X2 = DrawingHelper.ProjectionToPixels(this.m_x);
            this.m_line1.Y1 = DrawingHelper.ProjectionToPixels(this.m_y - theRadius);
            this.m_line1.Y2 = DrawingHelper.ProjectionToPixels(this.m_y + theRadius);

            this.m_line2.X1 = DrawingHelper.ProjectionToPixels(this.m_x -  (theRadius * 2 / 3));
            this.m_line2.X2 = DrawingHelper.ProjectionToPixels(this.m_x + (theRadius * 2 / 3));
            this.m_line2.Y1 = DrawingHelper.ProjectionToPixels(this.m_y + (theRadius * 2 / 3));
            this.m_line2.Y2 = DrawingHelper.ProjectionToPixels(this.m_y - (theRadius * 2 / 3));

            this.m_line3.X1 = DrawingHelper.ProjectionToPixels(this.m_x - (theRadius * 2 / 3));
            this.m_line3.X2 = DrawingHelper.ProjectionToPixels(this.m_x + (theRadius * 2 / 3));
            this.m_line3.Y1 = DrawingHelper.ProjectionToPixels(this.m_y - (theRadius * 2 / 3));
            this.m_line3.Y2 = DrawingHelper.ProjectionToPixels(this.m_y + (theRadius * 2 / 3));

            // drawing the circle
            Canvas.SetLeft(this.m_circle, DrawingHelper.ProjectionToPixels(this.m_x - Settings.Default.MineBlastRadius));
            // The circle is centred on the mine with a diameter of twice MineBlastRadius, a
            // settings value used without the ZoomLevel factor that scales the star.
            Canvas.SetTop(this.m_circle, DrawingHelper.ProjectionToPixels(this.m_y - Settings.Default.MineBlastRadius));
            this.m_circle.Height = DrawingHelper.ProjectionToPixels(Settings.Default.MineBlastRadius * 2);
            this.m_circle.Width = DrawingHelper.ProjectionToPixels(Settings.Default.MineBlastRadius * 2);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the string to display on the list box in the main window.
        /// </summary>
        public override string ToString()
        {
            // Actor.ToString passes a literal "{0}" as its first format argument, so its result
            // keeps that placeholder, and this second Format puts the mine's file tag in its
            // place.
            return string.Format(base.ToString(), Settings.Default.FileLevelMine);
        }

        /// <summary>
        /// Returns the string to write to the level file.
        /// </summary>
        public override string WriteLevelLine()
        {
            // The line is the tag, the equals delimiter, then x, y and Phase separated by the
            // comma delimiter; the invariant culture keeps '.' as the decimal separator whatever
            // the locale, so x 10.5, y 20 and Phase 0.25 are written as 10.5, 20 and 0.25.
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}{3}{5}",
                Settings.Default.FileLevelMine,
                Settings.Default.FileLevelDelimiterEquals,
                this.m_x,
                Settings.Default.FileLevelDelimiterComma,
                this.m_y,
                this.Phase);
        }
        #endregion
    }
}
