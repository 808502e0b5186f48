/*
 * Edits a patroller and its path. The head Patroller has no owner, draws as a hexagon, and holds
 * Speed and Loops. Each waypoint is another Patroller built with the child constructor, which
 * links it both ways: its owner is set to the previous node, and that node's Child is set to it.
 * WriteLevelLine and GetUltimateChild walk the chain forward through Child, while Clone walks it
 * back through Owner via GetUltimateOwner. Waypoints draw a dashed segment back to their owner,
 * and WriteLevelLine turns the whole chain into one level-file line.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using ImpulseEditor.Properties;

#pragma warning disable 0618
namespace ImpulseEditor
{
    public class Patroller : Actor
    {
        #region Variables

        /// <summary>
        /// The head uses all six lines as the hexagon's sides, while a waypoint creates only
        /// m_line1 and leaves the other five null, which is why Destroy checks each one for null.
        /// </summary>
        private Line m_line1;
        private Line m_line2;
        private Line m_line3;
        private Line m_line4;
        private Line m_line5;
        private Line m_line6;
        /// <summary>
        /// The next node along the path, or null at the last one.
        /// </summary>
        private Patroller m_child;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the speed of the patroller
        /// </summary>
        public double Speed
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if the patroller should loop
        /// </summary>
        public bool Loops
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the child of this patroller
        /// </summary>
        public Patroller Child
        {
            get { return this.m_child; }
            set { this.m_child = value; }
        }
        #endregion

        #region Initalization

        /// <summary>
        /// Parent Constructor
        /// </summary>
        public Patroller()
        {
            // Initialize members, null as no children or parent
            this.m_owner = null;
            this.m_child = null;
            this.m_radius = Settings.Default.PatrollerRadius;
            Speed = 1;

            // Graphical settings...
            this.m_line1 = new Line();
            this.m_line2 = new Line();
            this.m_line3 = new Line();
            this.m_line4 = new Line();
            this.m_line5 = new Line();
            this.m_line6 = new Line();
            foreach(Line l in new Line[] { this.m_line1, this.m_line2, this.m_line3, this.m_line4, this.m_line5, this.m_line6})
            {
                l.StrokeThickness = Settings.Default.BrushThickness;
                l.Stroke = new SolidColorBrush(Settings.Default.PatrollerColour);
                DrawingHelper.LevelCanvas.Children.Add(l);
            }
        }

        /// <summary>
        /// Child Constructor
        /// </summary>
        public Patroller(Patroller theParent)
        {
            // Initialize members
            this.m_owner = theParent;
            // Linking here overwrites any Child the parent already had, so building a second
            // waypoint from the same parent leaves the first one still owned by it but no longer
            // reached by following Child.
            theParent.Child = this;
            this.m_radius = Settings.Default.PatrollerRadius;

            // Graphical settings. Note children don't set speed
            this.m_line1 = new Line();
            this.m_line1.StrokeThickness = Settings.Default.BrushThickness;
            this.m_line1.Stroke = new SolidColorBrush(Settings.Default.PatrollerColour);
            // Waypoints get no Speed or Loops setting, and their single line is dashed with a {2,
            // 2} pattern, which in WPF means dashes and gaps each two stroke thicknesses long.
            DoubleCollection theCollection = new DoubleCollection();
            theCollection.Add(2);
            theCollection.Add(2);
            this.m_line1.StrokeDashArray = theCollection;
            DrawingHelper.LevelCanvas.Children.Add(this.m_line1);
        }

        #endregion

        #region Draw Methods

        /// <summary>
        /// Copy constructor to clone Patrollers.
        /// </summary>
        public override Actor Clone()
        {
            Patroller thePatroller = new Patroller();
            // Only the head's position, Loops and Speed are copied, so the result is a fresh head
            // with no waypoints; the cast needs the ultimate owner to be a Patroller.
            Patroller theParent = this.GetUltimateOwner() as Patroller;

            thePatroller.MoveTo(theParent.Point);
            thePatroller.Loops = theParent.Loops;
            thePatroller.Speed = theParent.Speed;
            return thePatroller;
        }

        /// <summary>
        /// Called by the DrawingHelper to clean up.
        /// </summary>
        public override void Destroy()
        {
            foreach(Line l in new Line[] { this.m_line1, this.m_line2, this.m_line3, this.m_line4, this.m_line5, this.m_line6})
            {
                if (l != null)
                {
                    DrawingHelper.LevelCanvas.Children.Remove(l);
                }
            }
        }

        /// <summary>
        /// Called by the DrawingHelper to draw all the actors when zooming or panning.
        /// </summary>
        public override void Draw()
        {
            // The head is told apart from a waypoint only by whether an owner is set.
            if (this.m_owner == null)
            {
                double theRadius = this.m_radius * DrawingHelper.ZoomLevel;
                double theStep = 0;
                // This is sixty degrees in radians, so the six steps start at 0, 60 and so on up
                // to 300 degrees, and the last side ends at 360, closing the hexagon. Sin feeds x
                // and Cos feeds y, so with radius 10 the first side runs from (x, y+10) to
                // (x+8.66, y+5).
                double theStepAmount = (Math.PI / 180) * 60;
                foreach (Line l in new Line[] { this.m_line1, this.m_line2, this.m_line3, this.m_line4, this.m_line5, this.m_line6 })
                {
                    l.X1 = DrawingHelper.ProjectionToPixels(this.m_x + theRadius * Math.Sin(theStep));
                    l.Y1 = DrawingHelper.ProjectionToPixels(this.m_y + theRadius * Math.Cos(theStep));
                    l.X2 = DrawingHelper.ProjectionToPixels(this.m_x + theRadius * Math.Sin(theStep + theStepAmount));
                    l.Y2 = DrawingHelper.ProjectionToPixels(this.m_y + theRadius * Math.Cos(theStep + theStepAmount));
                    theStep += theStepAmount;
                }
            }
            else 
            {
                // dash from here to the parent
                this.m_line1.X1 = DrawingHelper.ProjectionToPixels(this.m_x);
                // The dashed segment joins this waypoint to the previous node, using the owner's
                // current X and Y at the time of each Draw.
                this.m_line1.Y1 = DrawingHelper.ProjectionToPixels(this.m_y);
                this.m_line1.X2 = DrawingHelper.ProjectionToPixels(this.m_owner.X);
                this.m_line1.Y2 = DrawingHelper.ProjectionToPixels(this.m_owner.Y);
            }
        }
 #endregion

        #region Public Methods

        /// <summary>
        /// Returns the string to display on the list box in the main window.
        /// </summary>
        public override string ToString()
        {
            return string.Format(base.ToString(), Settings.Default.FileLevelPatroller);
        }

        /// <summary>
        /// Returns the string to write to the level file.
        /// </summary>
        public override string WriteLevelLine()
        {
            string theString;

            // Speed comes right after the tag. The output starts from this instance, so it
            // describes the whole path only when called on the head, since a waypoint has no Speed
            // set.
            theString = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}",
                Settings.Default.FileLevelPatroller,
                Settings.Default.FileLevelDelimiterEquals,
                this.Speed);
            // Every node from this one onward along Child adds a comma-delimited x and y pair.
            for (Patroller parent = this;
                parent != null;
                parent = parent.Child)
            {
                theString += string.Format(CultureInfo.InvariantCulture, "{0}{1}{0}{2}",
                    Settings.Default.FileLevelDelimiterComma,
                    parent.X,
                    parent.Y);
            }

            // A looping path repeats the starting point at the end; for example, head (0, 0) with
            // Speed 2, one waypoint at (5, 0) and Loops set gives the tag, the equals delimiter
            // and 2, then 0, 0, 5, 0, 0, 0 separated by the comma delimiter.
            if (this.Loops)
            {
                theString += string.Format(CultureInfo.InvariantCulture, "{0}{1}{0}{2}",
                    Settings.Default.FileLevelDelimiterComma,
                    this.X,
                    this.Y);
            }
            return theString;
        }

        /// <summary>
        /// Returns this patroller's ultimate Child.
        /// </summary>
        public Patroller GetUltimateChild()
        {
            // Follows Child to the final node of the path, and returns this instance when there
            // are no waypoints.
            Patroller theChild;

            theChild = this;
            while (theChild.Child != null)
            {
                theChild = theChild.Child;
            }
            return theChild;
        }
        #endregion
    }
}
