/*
 * Edits an actor's position in a dialog and validates numeric text typed into the editor's forms.
 * The window copies the actor's X and Y into its own bindable properties, so typing changes
 * nothing on the actor until the save command runs and calls MoveTo with both values. Whether that
 * command can run depends on the validation state of the two text boxes, which WPF sets from
 * whatever rules their bindings use. Each rule class below parses the text as a float and checks
 * an inclusive range, some of them read from the application settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ImpulseEditor.Properties;

namespace ImpulseEditor
{
	/// <summary>
	/// Interaction logic for CoordinatesWindow.xaml
	/// </summary>
	public partial class CoordinatesWindow : Window
	{
		/// <summary>
		/// The actor being edited; only the save command touches it, so closing the window any
		/// other way leaves the actor where it was.
		/// </summary>
		private Actor m_actor;

		/// <summary>
		/// Working copies of the coordinates for the text boxes, seeded from the actor in the
		/// constructor.
		/// </summary>
		public double X { get; set; }
		public double Y { get; set; }

		public CoordinatesWindow(Actor a)
		{
			// A null actor is refused at once, since saving would call MoveTo on it.
			if (a == null)
				throw new ArgumentNullException();

			m_actor = a;
			X = a.X;
			Y = a.Y;
			// The window is its own data context, which lets bindings in the window reach X and Y
			// without a source of their own.
			DataContext = this;

			InitializeComponent();
		}

		private void SaveCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Save stays disabled while either text box carries a validation error.
			e.CanExecute = !Validation.GetHasError(TextBoxX) && !Validation.GetHasError(TextBoxY);
		}

		private void SaveExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			// MoveTo runs before DialogResult is set, so the actor is already updated when the
			// caller's ShowDialog returns true.
			m_actor.MoveTo(X, Y);
			DialogResult = true;
			Close();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Pushing both boxes' text to the source on load runs their validation at once, so an
			// out-of-range starting coordinate is flagged and Save disabled before the user types
			// anything.
			TextBoxX.GetBindingExpression(TextBox.TextProperty).UpdateSource();
			TextBoxY.GetBindingExpression(TextBox.TextProperty).UpdateSource();
		}
	}

	/// <summary>
	/// Validation class to ensure that a given level width is within the specified
	/// constraints.
	/// </summary>
	public class LevelWidthRule : ValidationRule
	{
		#region Constructors
		public LevelWidthRule()
			: base()
		{
			// Do nothing special.
		}
		#endregion Constructors

		#region Methods
		public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
		{
			// A null value and any text float.Parse rejects get the same message; a value that is
			// not a string fails the cast inside the try and lands in the catch as well.
			if (value == null)
				return new ValidationResult(false, "Please enter a numeric value.");

			float number;
			try
			{
				// No culture is passed, so the text is read with the current culture rather than
				// the cultureInfo argument.
				number = float.Parse((string)value);
			}
			catch
			{
				return new ValidationResult(false, "Please enter a numeric value.");
			}

			// Both ends are inclusive: with a LevelWidth of 10, 0 and 10 pass while 10.1 fails,
			// and the message shows the limit to one decimal place.
			if (number < 0 || number > Settings.Default.LevelWidth)
				return new ValidationResult(false, string.Format("Please enter a number between 0.0 and {0:0.0}", Settings.Default.LevelWidth));
			return new ValidationResult(true, null);
		}
		#endregion Methods
	}

	/// <summary>
	/// Validation class to ensure that a given number is between 0.0 and 1.0 inclusive.
	/// </summary>
	public class ZeroToOneRule : ValidationRule
	{
		#region Constructors
		public ZeroToOneRule()
			: base()
		{
			// Do nothing special.
		}
		#endregion Constructors

		#region Methods
		public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
		{
			if (value == null)
				return new ValidationResult(false, "Please enter a numeric value.");

			float number;
			try
			{
				number = float.Parse((string)value);
			}
			catch
			{
				return new ValidationResult(false, "Please enter a numeric value.");
			}

			// Inclusive bounds: 0 and 1 pass, while -0.001 and 1.001 fail.
			if (number < 0 || number > 1)
				return new ValidationResult(false, "Please enter a number between 0.0 and 1.0.");
			return new ValidationResult(true, null);
		}
		#endregion Methods
	}

	/// <summary>
	/// Validation class to ensure that a given number is between the specified
	/// exit zone bounds.
	/// </summary>
	public class ExitZoneRadiusRule : ValidationRule
	{
		#region Constructors
		public ExitZoneRadiusRule()
			: base()
		{
			// Do nothing special.
		}
		#endregion Constructors

		#region Methods
		public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
		{
			if (value == null)
				return new ValidationResult(false, "Please enter a numeric value.");

			// Exponential notation is rejected, in either letter case or sign.
			if (value.ToString().IndexOf("E", StringComparison.OrdinalIgnoreCase) >= 0)
				return new ValidationResult(false, "Please do not use exponential notation.");

			float number;
			try
			{
				// The exponent check above has to run first because float.Parse with default
				// styles accepts forms like 1e1 and would read them as 10.
				number = float.Parse((string)value);
			}
			catch
			{
				return new ValidationResult(false, "Please enter a numeric value.");
			}

			// The range runs from the spawn point radius up to half the level height, both
			// inclusive; with a LevelHeight of 8 the upper limit is 4.
			if (number < Settings.Default.SpawnPointRadius ||
				number > (Settings.Default.LevelHeight / 2.0))
				return new ValidationResult(false, string.Format("Please enter a number between {0} and {1}.", Settings.Default.SpawnPointRadius, Settings.Default.LevelHeight / 2.0));
			return new ValidationResult(true, null);
		}
		#endregion Methods
	}

	/// <summary>
	/// Validation class to ensure that a given number is between the specified
	/// elasticity bounds.
	/// </summary>
	public class BounceElasticityRule : ValidationRule
	{
		#region Constructors
		public BounceElasticityRule()
			: base()
		{
			// Do nothing special.
		}
		#endregion Constructors

		#region Methods
		public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
		{
			if (value == null)
				return new ValidationResult(false, "Please enter a numeric value.");

			float number;
			try
			{
				number = float.Parse((string)value);
			}
			catch
			{
				return new ValidationResult(false, "Please enter a numeric value.");
			}

			// The .01f literal and the text 0.01 parse to the same float, so 0.01 itself passes,
			// while 0.009 fails.
			if (number < .01f || number > 1)
				return new ValidationResult(false, "Please enter a number between 0.01 and 1.0.");
			return new ValidationResult(true, null);
		}
		#endregion Methods
	}
}
