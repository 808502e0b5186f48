/*
 * A validation rule for text that must be a non-negative number. It rejects null, any "e" or "E",
 * text float.Parse cannot read, and values below zero, each with its own message.
 */
using System;
using System.Linq;
using System.Windows.Controls;

namespace ImpulseEditor
{
  public class PositiveFloatRule : ValidationRule
  {
    public PositiveFloatRule()
    {
    }

    public override ValidationResult Validate( object value, System.Globalization.CultureInfo cultureInfo )
    {
      if ( null == value )
      {
        return new ValidationResult( false, "Please enter a numeric value." );
      }

      // don't allow exponential notation to be entered, in either letter case or sign
      if ( value.ToString().IndexOf( "E", StringComparison.OrdinalIgnoreCase ) >= 0 )
      {
        return new ValidationResult( false, "Please do not use exponential notation." );
      }

      float floatValue;

      try
      {
        // A value that is not a string fails this cast inside the try and gets the numeric-value
        // message.
        floatValue = float.Parse( (string)value );
      }
      catch
      {
        return new ValidationResult( false, "Please enter a numeric value." );
      }

      // Zero passes, since only values below zero fail: "0" and "2.5" are accepted, but "-1" is
      // not.
      if ( floatValue < 0 )
      {
        return new ValidationResult( false, "Please enter a positive number." );
      }

      return new ValidationResult( true, null );
    }
  }
}
