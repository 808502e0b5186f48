/*
 * Dialog that edits a patroller's speed and looping flag. Speed goes through a bound copy and the
 * flag goes through the check box. Both reach the patroller only on save, which also closes the
 * dialog with a true result.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ImpulseEditor
{
    /// <summary>
    /// Interaction logic for PatrollerPropertiesWindow.xaml
    /// </summary>
    public partial class PatrollerPropertiesWindow : Window
    {
        private Patroller m_actor;

        public double Speed { get; set; }

        public PatrollerPropertiesWindow(Patroller a)
        {
            if (a == null) throw new ArgumentNullException();
            m_actor = a;
            InitializeComponent();
            Speed = a.Speed;
            CheckBoxLoops.IsChecked = m_actor.Loops;
            this.DataContext = this;
        }

        private void SaveCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Save is unavailable while the speed box has a validation error.
            e.CanExecute = !Validation.GetHasError(TextBoxSpeed);
        }

        private void SaveExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            m_actor.Speed = Speed;
            // An indeterminate (null) check box state is saved as not looping.
            m_actor.Loops = CheckBoxLoops.IsChecked.GetValueOrDefault() && CheckBoxLoops.IsChecked.HasValue;
            this.DialogResult = true;
            this.Close();
        }

        // hack to force validation
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Sends the loaded speed text through validation at once, so an invalid starting value
            // disables save before any edit.
            TextBoxSpeed.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }
    }
}
