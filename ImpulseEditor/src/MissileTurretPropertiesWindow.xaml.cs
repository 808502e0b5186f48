/*
 * Edits a missile turret's seven numeric settings in a dialog. The constructor copies the turret's
 * values into the window's own properties, and the text boxes bind to those copies through the
 * DataContext, so edits never touch the turret directly. Save is enabled only while no text box
 * holds a validation error. Save writes every copy back to the turret and returns true from the
 * dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ImpulseEditor
{
    /// <summary>
    /// Interaction logic for MissileTurretPropertiesWindow.xaml
    /// </summary>
    public partial class MissileTurretPropertiesWindow : Window
    {
        /// <summary>
        /// Changed only on Save; Cancel leaves the turret as it was.
        /// </summary>
        private MissileTurret m_actor;

        public double Facing { get; set; }
        public double TurnSpeed { get; set; }
        public double CoolDown { get; set; }
        public double AimTime { get; set; }
        public double MuzzleSpeed { get; set; }
        public double MissileTurn { get; set; }
        public double MissileThrust { get; set; }

        public MissileTurretPropertiesWindow(MissileTurret a)
        {
            // A null turret is refused here, because Save later writes back through m_actor
            // without checking it.
            if (a == null) throw new ArgumentNullException();
            m_actor = a;
            Facing = a.Facing;
            TurnSpeed = a.TurnSpeed;
            CoolDown = a.CoolDown;
            AimTime = a.AimTime;
            MuzzleSpeed = a.MuzzleSpeed;
            MissileTurn = a.MissileTurn;
            MissileThrust = a.MissileThrust;
            // Context is set before InitializeComponent, so bindings read the turret's values.
            this.DataContext = this;
            InitializeComponent();
        }

        private void SaveCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Each text box loaded in Window_Loaded is checked here. A new field needs its text
            // box added to both lists, or its errors will not disable Save.
            e.CanExecute = !Validation.GetHasError(TextBoxFacing) && !Validation.GetHasError(TextBoxTurnSpeed)
                && !Validation.GetHasError(TextBoxCoolDown) && !Validation.GetHasError(TextBoxAimTime)
                && !Validation.GetHasError(TextBoxMuzzleSpeed) && !Validation.GetHasError(TextBoxMissileTurn)
                && !Validation.GetHasError(TextBoxMissileThrust);
        }

        private void SaveExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // All seven values are written back in one step, after CanExecute has ruled out
            // validation errors. Setting DialogResult to true tells the caller that the turret was
            // changed.
            m_actor.Facing = Facing;
            m_actor.TurnSpeed = TurnSpeed;
            m_actor.CoolDown = CoolDown;
            m_actor.AimTime = AimTime;
            m_actor.MuzzleSpeed = MuzzleSpeed;
            m_actor.MissileTurn = MissileTurn;
            m_actor.MissileThrust = MissileThrust;
            this.DialogResult = true;
            this.Close();
        }

        // hack to force validation
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Pushing each box's starting text back through its binding runs that binding's
            // validation on the turret's current values. A value that is already invalid then
            // marks its box as an error and disables Save before any edit.
            TextBoxFacing.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            TextBoxTurnSpeed.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            TextBoxCoolDown.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            TextBoxAimTime.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            TextBoxMuzzleSpeed.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            TextBoxMissileTurn.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            TextBoxMissileThrust.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }
    }
}
