/*
 * A dialog that edits a LevelProperties object through data binding, with a checkbox beside each
 * field that decides whether that field is kept. The constructor ticks a box only when its
 * property already has a value. Window_Loaded forces every text box through validation.
 * SaveCanExecute allows saving only while every ticked field is valid. The OK handler sets each
 * property whose box is unticked to null before closing with a true result.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ImpulseEditor
{
  /// <summary>
  /// Interaction logic for LevelPropertiesWindow.xaml
  /// </summary>
  public partial class LevelPropertiesWindow : Window
  {

    /// <summary>
    /// This is the instance passed to the constructor, not a copy, so the null assignments in the
    /// OK handler land on the caller's object.
    /// </summary>
    public LevelProperties LevelProperties
    {
      get;
      set;
    }

    public LevelPropertiesWindow(LevelProperties existingProperties)
    {
      InitializeComponent();

      // The two string fields are tested against null, while the numeric fields are nullable
      // values tested with HasValue.
      this.LevelProperties = existingProperties;

      // if any of the values we're placed with are null, uncheck the boxes
      LevelNameCheckBox.IsChecked = ( null != this.LevelProperties.LevelName );
      LevelAuthorCheckBox.IsChecked = ( null != this.LevelProperties.LevelAuthor );
      TimeLimitCheckBox.IsChecked = ( this.LevelProperties.TimeLimit.HasValue );
      ThrusterStrengthCheckBox.IsChecked = ( this.LevelProperties.ThrusterStrength.HasValue );
      FuelCheckBox.IsChecked = ( this.LevelProperties.Fuel.HasValue );
      ImpactRatingCheckBox.IsChecked = ( this.LevelProperties.ImpactRating.HasValue );
      BounceElasticityCheckBox.IsChecked = ( this.LevelProperties.BounceElasticity.HasValue );
      GravitationalStrengthCheckBox.IsChecked = ( this.LevelProperties.GravitationalStrength.HasValue );
      GravitationalDirectionCheckBox.IsChecked = ( this.LevelProperties.GravitationalDirection.HasValue );
      DragCoefficientCheckBox.IsChecked = ( this.LevelProperties.DragCoefficient.HasValue );
      TerminalVelocityCheckBox.IsChecked = ( this.LevelProperties.TerminalVelocity.HasValue );

      // The data context is the properties object itself rather than the window, so the bindings
      // resolve against its members.
      this.DataContext = this.LevelProperties;
    }

    /// <summary>
    /// UpdateSource pushes each box's starting text through its binding and validation rules, so
    /// fields that start invalid are flagged before the user types anything.
    /// </summary>
    private void Window_Loaded( object sender, RoutedEventArgs e )
    {
      // we're validating manually, but not that wheel... so...

      // force the text entry fields to validate
      this.LevelNameTextBox.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
      this.LevelAuthorTextBox.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
      this.TimeLimitTextBox.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
      this.ThrusterStrengthTextBox.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
      this.FuelTextBox.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
      this.ImpactRatingTextBox.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
      this.BounceElasticityTextBox.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
      this.GravitationalDirectionTextBox.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
      this.GravitationalStrengthTextBox.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
      this.DragCoefficientTextBox.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
      this.TerminalVelocityTextBox.GetBindingExpression( TextBox.TextProperty ).UpdateSource();
    }

    /// <summary>
    /// Prevent OK and Save commands from executing if any text field has an error.
    /// </summary>
    private void SaveCanExecute( object sender, CanExecuteRoutedEventArgs e )
    {
      // Each clause passes when its box is unticked or its text box has no validation error. An
      // indeterminate box (null) counts as ticked here, so its field must still be valid. For
      // example, Fuel unticked with bad text still lets saving go ahead, because OK then sets Fuel
      // to null.
      e.CanExecute = ( ( ! ( this.LevelNameCheckBox.IsChecked ?? true ) ) || ( ! Validation.GetHasError( this.LevelNameTextBox ) ) )
        && ( ( ! ( this.LevelAuthorCheckBox.IsChecked ?? true ) ) || ( ! Validation.GetHasError( this.LevelAuthorTextBox ) ) )
        && ( ( ! ( this.TimeLimitCheckBox.IsChecked ?? true ) ) || ( ! Validation.GetHasError( this.TimeLimitTextBox ) ) )
        && ( ( ! ( this.ThrusterStrengthCheckBox.IsChecked ?? true ) ) || ( ! Validation.GetHasError( this.ThrusterStrengthTextBox ) ) )
        && ( ( ! ( this.FuelCheckBox.IsChecked ?? true ) ) || ( ! Validation.GetHasError( this.FuelTextBox ) ) )
        && ( ( ! ( this.ImpactRatingCheckBox.IsChecked ?? true ) ) || ( ! Validation.GetHasError( this.ImpactRatingTextBox ) ) )
        && ( ( ! ( this.BounceElasticityCheckBox.IsChecked ?? true ) ) || ( ! Validation.GetHasError( this.BounceElasticityTextBox ) ) )
        && ( ( ! ( this.GravitationalStrengthCheckBox.IsChecked ?? true ) ) || ( ! Validation.GetHasError( this.GravitationalStrengthTextBox ) ) )
        && ( ( ! ( this.GravitationalDirectionCheckBox.IsChecked ?? true ) ) || ( ! Validation.GetHasError( this.GravitationalDirectionTextBox ) ) )
        && ( ( ! ( this.DragCoefficientCheckBox.IsChecked ?? true ) ) || ( ! Validation.GetHasError( this.DragCoefficientTextBox ) ) )
        && ( ( ! ( this.TerminalVelocityCheckBox.IsChecked ?? true ) ) || ( ! Validation.GetHasError( this.TerminalVelocityTextBox ) ) );
      ;
    }

    /// <summary>
    /// Here "?? false" treats an indeterminate box as unticked and clears its property, which is
    /// the opposite default from SaveCanExecute.
    /// </summary>
    private void OKButton_Click( object sender, RoutedEventArgs e )
    {

      // if any of the checkboxes are unticked, then do not save that property - set it to null
      if ( ! ( LevelNameCheckBox.IsChecked ?? false ) )
      {
        this.LevelProperties.LevelName = null;
      }

      if ( ! ( LevelAuthorCheckBox.IsChecked ?? false ) )
      {
        this.LevelProperties.LevelAuthor = null;
      }

      if ( ! ( TimeLimitCheckBox.IsChecked ?? false ) )
      {
        this.LevelProperties.TimeLimit = null;
      }

      if ( ! ( ThrusterStrengthCheckBox.IsChecked ?? false ) )
      {
        this.LevelProperties.ThrusterStrength = null;
      }

      if ( ! ( FuelCheckBox.IsChecked ?? false ) )
      {
        this.LevelProperties.Fuel = null;
      }

      if ( ! ( ImpactRatingCheckBox.IsChecked ?? false ) )
      {
        this.LevelProperties.ImpactRating = null;
      }

      if ( ! ( BounceElasticityCheckBox.IsChecked ?? false ) )
      {
        this.LevelProperties.BounceElasticity = null;
      }

      if ( ! ( GravitationalStrengthCheckBox.IsChecked ?? false ) )
      {
        this.LevelProperties.GravitationalStrength = null;
      }

      if ( ! ( GravitationalDirectionCheckBox.IsChecked ?? false ) )
      {
        this.LevelProperties.GravitationalDirection = null;
      }

      if ( ! ( DragCoefficientCheckBox.IsChecked ?? false ) )
      {
        this.LevelProperties.DragCoefficient = null;
      }

      if ( ! ( TerminalVelocityCheckBox.IsChecked ?? false ) )
      {
        this.LevelProperties.TerminalVelocity = null;
      }

      // DialogResult is set only after the unticked properties are cleared, so a caller that sees
      // true reads the final values.
      this.DialogResult = true;
      this.Close();
    }
  }
}
