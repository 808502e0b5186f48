/*
 * Dialog that edits a mine's phase through its own bound Phase copy. Only the save command writes
 * that copy back to the mine and closes with a true result, so closing any other way leaves the
 * mine unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ImpulseEditor
{
    /// <summary>
    /// Interaction logic for MinePropertiesWindow.xaml
    /// </summary>
    public partial class MinePropertiesWindow : Window
    {
        private Mine m_actor;

        public double Phase { get; set; }

        public MinePropertiesWindow(Mine a)
        {
            if (a == null) throw new ArgumentNullException();
            m_actor = a;
            Phase = a.Phase;
            this.DataContext = this;
            InitializeComponent();
        }

        private void SaveCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !Validation.GetHasError(TextBoxPhase);
        }

        private void SaveExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            m_actor.Phase = Phase;
            this.DialogResult = true;
            this.Close();
        }

        // hack to force validation
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Pushing the loaded text back to its source runs validation on the starting value, so
            // save is disabled from the start if that value is invalid.
            TextBoxPhase.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }
    }
}
