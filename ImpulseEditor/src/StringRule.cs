using System;
using System.Windows.Controls;
using System.Text.RegularExpressions;

namespace ImpulseEditor
{
  public class StringRule : ValidationRule
  {
    public StringRule()
    {
    }

    public override ValidationResult Validate( object value, System.Globalization.CultureInfo cultureInfo )
    {
      String parsedValue = null;

      // value.ToString() throws on null, and parsedValue then stays null, which the blank check
      // below rejects.
      try
      {
        parsedValue = value.ToString();
      }
      catch
      {
        // could be a null reference exception, in which case the ValidationResult below is the correct result anyway
      }

      // check not empty or whitespace
      if ( String.IsNullOrWhiteSpace( parsedValue ) )
      {
        return new ValidationResult( false, "Please enter some text, blank entries are not acceptable." );
      }

      // only alphanumerics and spaces are allowed - no special characters
      Regex r = new Regex( @"^[A-Za-z0-9\s]*$" );
      if( !r.IsMatch(parsedValue) )
      {
        return new ValidationResult( false, "Please use alphanumeric characters only." );
      }

      return new ValidationResult( true, null );
    }
  }
}
