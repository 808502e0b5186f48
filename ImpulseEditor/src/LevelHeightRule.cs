/*
 * Accepts a text value only if it parses as a float between zero and the configured level height,
 * inclusive.
 */
using System.Windows.Controls;
using ImpulseEditor.Properties;

namespace ImpulseEditor
{
    /// <summary>
    /// Does validation on actor heights
    /// </summary>
    public class LevelHeightRule : ValidationRule
    {
        public LevelHeightRule()
        { }

        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (null == value) return new ValidationResult(false, "Please enter a numeric value.");
            float result;
            // A parse failure, or a value that is not a string (the cast throws), gives the same
            // numeric-value message.
            try { result = float.Parse((string)value); }
            catch { return new ValidationResult(false, "Please enter a numeric value."); }
            // Both bounds are inclusive: with a height of 10, both 0 and 10 pass, while 10.1 and
            // -0.1 fail.
            if (result < 0f || result > Settings.Default.LevelHeight)
                return new ValidationResult(false, string.Format("Please enter a number between 0.0 and {0:0.0}", Properties.Settings.Default.LevelHeight));
            return new ValidationResult(true, null);
        }
    }
}
