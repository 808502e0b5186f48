/*
 * A dialog that edits an exit zone's radius by binding to its own Radius copy, writing it back to
 * the zone only through the Save command.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ImpulseEditor
{
  /// <summary>
  /// Interaction logic for ExitZonePropertiesWindow.xaml
  /// </summary>
  public partial class ExitZonePropertiesWindow : Window
  {
    private ExitZone m_actor;
    
    public ExitZonePropertiesWindow( ExitZone a )
    {
      if ( null == a )
      {
        throw new ArgumentNullException();
      }

      m_actor = a;

      // The radius and data context are set before InitializeComponent, so bindings see them when
      // the controls are built.
      this.Radius = a.Radius;
      this.DataContext = this;

      InitializeComponent();
    }

    public double Radius
    {
      get;
      set;
    }

    private void SaveCanExecute( object sender, CanExecuteRoutedEventArgs e )
    {
      e.CanExecute = ( ! Validation.GetHasError( this.TextBoxRadius ) );
    }

    private void SaveExecuted( object sender, ExecutedRoutedEventArgs e )
    {
      // The zone changes only here, so closing without saving leaves its radius untouched.
      m_actor.Radius = this.Radius;

      this.DialogResult = true;
      this.Close();
    }

    private void Window_Loaded( object sender, RoutedEventArgs e )
    {
      // we're validating manually, but not that wheel... so...
      this.TextBoxRadius.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
    }
  }
}
