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
    /// A missile-firing turret. Its seven tuning values are written in a fixed order after its
    /// position.
    /// </summary>
    public class MissileTurret : Actor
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

        /// <summary>
        /// The missile's muzzle speed in world space units per second.
        /// </summary>
        public double MuzzleSpeed
        {
            get;
            set;
        }

        /// <summary>
        /// The artificial turn velocity for the missiles. Relative to thrust. In degrees per second.
        /// </summary>
        public double MissileTurn
        {
            get;
            set;
        }

        /// <summary>
        /// The missile's thrust. In world space units per second per second.
        /// </summary>
        public double MissileThrust
        {
            get;
            set;
        }

        private Ellipse m_ellipse1 = new Ellipse();
        private Ellipse m_ellipse2 = new Ellipse();

        #endregion

        #region Initalization

        public MissileTurret()
        {
            // Initialize members
            this.m_radius = Settings.Default.TurretRadius;
            // Non-zero defaults give a new turret usable timings before the user edits them.
            Facing = 0;
            TurnSpeed = 1;
            CoolDown = 1;
            AimTime = 1;
            MuzzleSpeed = 1;
            MissileTurn = 1;
            MissileThrust = 1;

            // Graphical settings.
            this.m_ellipse1.StrokeThickness = Settings.Default.BrushThickness;
            this.m_ellipse2.StrokeThickness = Settings.Default.BrushThickness;
            this.m_ellipse1.Stroke = new SolidColorBrush(Settings.Default.TurretColour);
            this.m_ellipse2.Stroke = new SolidColorBrush(Settings.Default.TurretColour);
            DrawingHelper.LevelCanvas.Children.Add(this.m_ellipse1);
            DrawingHelper.LevelCanvas.Children.Add(this.m_ellipse2);
        }

        #endregion

        #region Draw Methods

        /// <summary>
        /// Copy constructor to clone MissileTurrets.
        /// </summary>
        public override Actor Clone()
        {
            MissileTurret theTurret = new MissileTurret();
            // Copies from the ultimate owner, not from this instance. A null result from the cast
            // means that owner is not a MissileTurret.
            MissileTurret theParent = this.GetUltimateOwner() as MissileTurret;

            theTurret.MoveTo(theParent.Point);
            theTurret.Facing = theParent.Facing;
            theTurret.TurnSpeed = theParent.TurnSpeed;
            theTurret.CoolDown = theParent.CoolDown;
            theTurret.AimTime = theParent.AimTime;
            theTurret.MuzzleSpeed = theParent.MuzzleSpeed;
            theTurret.MissileTurn = theParent.MissileTurn;
            theTurret.MissileThrust = theParent.MissileThrust;
            return theTurret;
        }
 
        /// <summary>
        /// Called by the DrawingHelper to clean up.
        /// </summary>
        public override void Destroy()
        {
            DrawingHelper.LevelCanvas.Children.Remove(this.m_ellipse1);
            DrawingHelper.LevelCanvas.Children.Remove(this.m_ellipse2);
        }

        /// <summary>
        /// Called by the DrawingHelper to draw all the actors when zooming or panning.
        /// </summary>
        public override void Draw()
        {
            // Drawing the two circles
            double theRadius1 = this.m_radius * DrawingHelper.ZoomLevel;
            // The inner circle has a third of the outer radius. Its top edge sits 0.8 of the outer
            // radius above the centre, so with an outer radius of 30 it is 20 wide and starts 24
            // above the mine centre.
            double theRadius2 = this.m_radius * DrawingHelper.ZoomLevel * 1/3;
            Canvas.SetLeft(this.m_ellipse1, DrawingHelper.ProjectionToPixels(this.m_x - theRadius1));
            Canvas.SetTop(this.m_ellipse1, DrawingHelper.ProjectionToPixels(this.m_y - theRadius1));
            this.m_ellipse1.Height = DrawingHelper.ProjectionToPixels(theRadius1 * 2);
            this.m_ellipse1.Width = DrawingHelper.ProjectionToPixels(theRadius1 * 2);

            Canvas.SetLeft(this.m_ellipse2, DrawingHelper.ProjectionToPixels(this.m_x - theRadius2));
            Canvas.SetTop(this.m_ellipse2, DrawingHelper.ProjectionToPixels(this.m_y - (theRadius1 * 0.8)));
            this.m_ellipse2.Height = DrawingHelper.ProjectionToPixels(theRadius2 * 2);
            this.m_ellipse2.Width = DrawingHelper.ProjectionToPixels(theRadius2 * 2);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the string to display on the list box in the main window.
        /// </summary>
        public override string ToString()
        {
            return string.Format(base.ToString(), Settings.Default.FileLevelTurretMissile);
        }

        /// <summary>
        /// Returns the string to write to the level file.
        /// </summary>
        public override string WriteLevelLine()
        {
            // The field order is x, y, Facing, TurnSpeed, CoolDown, AimTime, MuzzleSpeed,
            // MissileTurn, MissileThrust. A level reader depends on this order, so reordering the
            // arguments changes the file format.
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}{3}{5}{3}{6}{3}{7}{3}{8}{3}{9}{3}{10}{3}{11}",
                Settings.Default.FileLevelTurretMissile,
                Settings.Default.FileLevelDelimiterEquals,
                this.m_x,
                Settings.Default.FileLevelDelimiterComma,
                this.m_y,
                this.Facing,
                this.TurnSpeed,
                this.CoolDown,
                this.AimTime,
                this.MuzzleSpeed,
                this.MissileTurn,
                this.MissileThrust);
        }
        #endregion
    }
}
