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
    /// A laser turret drawn as a circle with three barrel lines pointing toward smaller y. Its four
    /// tuning values follow its position in the level line.
    /// </summary>
    public class LaserTurret : Actor
    {
        #region Variables

        /// <summary>
        /// The facing of the turret at the start of the level in degrees.
        /// </summary>
        public double Facing
        {
            get;
            set;
        }

        /// <summary>
        /// The speed at which the turret turns aiming at the thief. In degrees per second.
        /// </summary>
        public double TurnSpeed
        {
            get;
            set;
        }

        /// <summary>
        /// The time the turret wait after its missile has expired.
        /// </summary>
        public double CoolDown
        {
            get;
            set;
        }

        /// <summary>
        /// The time the turret waits while aiming before firing a missile.
        /// </summary>
        public double AimTime
        {
            get;
            set;
        }

        private Line m_line1 = new Line();
        private Line m_line2 = new Line();
        private Line m_line3 = new Line();
        private Ellipse m_ellipse = new Ellipse();

        #endregion

        #region Initalization

        public LaserTurret()
        {
            // Initialize members
            this.m_radius = Settings.Default.TurretRadius;
            // Non-zero timing defaults so a new turret is usable before the user edits it.
            Facing = 0;
            TurnSpeed = 1;
            CoolDown = 1;
            AimTime = 1;

            // Graphical settings.
            this.m_line1.StrokeThickness = Settings.Default.BrushThickness;
            this.m_line2.StrokeThickness = Settings.Default.BrushThickness;
            this.m_line3.StrokeThickness = Settings.Default.BrushThickness;
            this.m_ellipse.StrokeThickness = Settings.Default.BrushThickness;
            this.m_line1.Stroke = new SolidColorBrush(Settings.Default.TurretColour);
            this.m_line2.Stroke = new SolidColorBrush(Settings.Default.TurretColour);
            this.m_line3.Stroke = new SolidColorBrush(Settings.Default.TurretColour);
            this.m_ellipse.Stroke = new SolidColorBrush(Settings.Default.TurretColour);
            DrawingHelper.LevelCanvas.Children.Add(this.m_line1);
            DrawingHelper.LevelCanvas.Children.Add(this.m_line2);
            DrawingHelper.LevelCanvas.Children.Add(this.m_line3);
            DrawingHelper.LevelCanvas.Children.Add(this.m_ellipse);
        }

        #endregion

        #region Draw Methods

        /// <summary>
        /// Copy constructor to clone LaserTurrets.
        /// </summary>
        public override Actor Clone()
        {
            LaserTurret theTurret = new LaserTurret();
            // Values come from the ultimate owner. The cast gives null if that owner is not a
            // LaserTurret.
            LaserTurret theParent = this.GetUltimateOwner() as LaserTurret;

            theTurret.MoveTo(theParent.Point);
            theTurret.Facing = theParent.Facing;
            theTurret.TurnSpeed = theParent.TurnSpeed;
            theTurret.CoolDown = theParent.CoolDown;
            theTurret.AimTime = theParent.AimTime;
            return theTurret;
        }

        /// <summary>
        /// Called by the DrawingHelper to clean up.
        /// </summary>
        public override void Destroy()
        {
            DrawingHelper.LevelCanvas.Children.Remove(this.m_line1);
            DrawingHelper.LevelCanvas.Children.Remove(this.m_line2);
            DrawingHelper.LevelCanvas.Children.Remove(this.m_line3);
            DrawingHelper.LevelCanvas.Children.Remove(this.m_ellipse);
        }

        /// <summary>
        /// Called by the DrawingHelper to draw all the actors when zooming or panning.
        /// </summary>
        public override void Draw()
        {
            double theRadius = this.m_radius * DrawingHelper.ZoomLevel;
            // The side barrels sit 0.2 of the radius to each side and are raised by the same
            // amount. With a radius of 10 they are 2 units off centre and reach 12 above it.
            double theOffset = 0.2 * theRadius;

            // Drawing the circle
            Canvas.SetLeft(this.m_ellipse, DrawingHelper.ProjectionToPixels(this.m_x - theRadius));
            Canvas.SetTop(this.m_ellipse, DrawingHelper.ProjectionToPixels(this.m_y - theRadius));
            this.m_ellipse.Height = DrawingHelper.ProjectionToPixels(theRadius * 2);
            this.m_ellipse.Width = DrawingHelper.ProjectionToPixels(theRadius * 2);

            this.m_line1.X1 = DrawingHelper.ProjectionToPixels(this.m_x);
            this.m_line1.Y1 = DrawingHelper.ProjectionToPixels(this.m_y);
            this.m_line1.X2 = DrawingHelper.ProjectionToPixels(this.m_x);
            this.m_line1.Y2 = DrawingHelper.ProjectionToPixels(this.m_y - theRadius);

            this.m_line2.X1 = DrawingHelper.ProjectionToPixels(this.m_x + theOffset);
            this.m_line2.Y1 = DrawingHelper.ProjectionToPixels(this.m_y - theOffset);
            this.m_line2.X2 = DrawingHelper.ProjectionToPixels(this.m_x + theOffset);
            this.m_line2.Y2 = DrawingHelper.ProjectionToPixels(this.m_y - theRadius - theOffset);

            this.m_line3.X1 = DrawingHelper.ProjectionToPixels(this.m_x - theOffset);
            this.m_line3.Y1 = DrawingHelper.ProjectionToPixels(this.m_y - theOffset);
            this.m_line3.X2 = DrawingHelper.ProjectionToPixels(this.m_x - theOffset);
            this.m_line3.Y2 = DrawingHelper.ProjectionToPixels(this.m_y - theRadius - theOffset);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the string to display on the list box in the main window.
        /// </summary>
        public override string ToString()
        {
            return string.Format(base.ToString(), Settings.Default.FileLevelTurretLaser);
        }

        /// <summary>
        /// Returns the string to write to the level file.
        /// </summary>
        public override string WriteLevelLine()
        {
            // The field order is x, y, Facing, TurnSpeed, CoolDown, AimTime, and the comma
            // delimiter is reused as {3} between every field.
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}{3}{5}{3}{6}{3}{7}{3}{8}",
                Settings.Default.FileLevelTurretLaser,
                Settings.Default.FileLevelDelimiterEquals,
                this.m_x,
                Settings.Default.FileLevelDelimiterComma,
                this.m_y,
                this.Facing,
                this.TurnSpeed,
                this.CoolDown,
                this.AimTime);
        }
        #endregion
    }
}
