/*
 * A dialog that edits a seeker's speed. It copies the speed into its own bound Speed property,
 * forces validation on load, and lets Save write the value back and close only while the speed
 * text box has no error.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ImpulseEditor
{
  /// <summary>
  /// Interaction logic for SeekerPropertiesWindow.xaml
  /// </summary>
  public partial class SeekerPropertiesWindow : Window
  {
    private Seeker m_actor;
    
    public SeekerPropertiesWindow( Seeker a )
    {
      if ( null == a )
      {
        throw new ArgumentNullException();
      }

      m_actor = a;

      // The speed and data context are set before InitializeComponent, so bindings see them when
      // the controls are built.
      this.Speed = a.Speed;
      this.DataContext = this;

      InitializeComponent();
    }

    public double Speed
    {
      get;
      set;
    }

    private void SaveCanExecute( object sender, CanExecuteRoutedEventArgs e )
    {
      e.CanExecute = ( ! Validation.GetHasError( this.TextBoxSpeed ) );
    }

    private void SaveExecuted( object sender, ExecutedRoutedEventArgs e )
    {
      // The seeker changes only here, so closing without saving leaves its speed untouched.
      m_actor.Speed = this.Speed;

      this.DialogResult = true;
      this.Close();
    }

    private void Window_Loaded( object sender, RoutedEventArgs e )
    {
      // we're validating manually, but not that wheel... so...
      this.TextBoxSpeed.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
    }
  }
}
