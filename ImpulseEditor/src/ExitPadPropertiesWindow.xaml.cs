using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ImpulseEditor
{
    /// <summary>
    /// Interaction logic for ExitPadPropertiesWindow.xaml
    /// </summary>
    public partial class ExitPadPropertiesWindow : Window
    {
        private ExitPad m_actor;

        public double Length { get; set;}

        public ExitPadPropertiesWindow(ExitPad a)
        {
            #region Verify Parameters

            if (a == null)
            {
                throw new System.ArgumentNullException();
            }

            #endregion
            m_actor = a;
            // Length must be set before DataContext and InitializeComponent so the TextBox binding
            // shows the actor's current length when it first reads the source.
            Length = a.Length;

            // Trick to get the Binding to supply the inital value.
            this.DataContext = this;
            InitializeComponent();
        }

        /// <summary>
        /// We ask to can execute the save command only if the entered values are error free.
        /// </summary>
        private void SaveCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Save stays disabled while the Length binding has a validation error, for example
            // text that cannot be turned into a double.
            e.CanExecute = !Validation.GetHasError(TextBoxLength);
        }

        /// <summary>
        /// Saving the input, closing the dialog with returning true.
        /// </summary>
        private void SaveExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The actor is only changed here, so Cancel closes the dialog with the ExitPad left
            // untouched.
            m_actor.Length = Length;
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Update the sources when the window loads.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Forcing the values and to be updated.
            TextBoxLength.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }
    }
}
