/*
 * Holds a level's settings and writes them out as key and value lines, taking the key names and
 * the separator from the application settings. Every optional value is nullable, and null means
 * not set, so ToString leaves it out. The time and fuel limits are the exception: they always
 * write a flag line saying whether a limit is present, and the value line follows only when it is.
 * Clone copies the fields into a separate instance.
 */
using System;
using System.Globalization;
using System.Windows;

namespace ImpulseEditor
{
    /// <summary>
    /// Attributes that define a level
    /// </summary>
    public class LevelProperties
    {
        public string LevelName { get; set; }
        public string LevelAuthor { get; set; }
        public float? TimeLimit { get; set; }
        public float? ThrusterStrength { get; set; }
        public float? Fuel { get; set; }
        public float? ImpactRating { get; set; }
        public float? BounceElasticity { get; set; }
        public float? GravitationalStrength { get; set; }
        public float? GravitationalDirection { get; set; }
        public float? DragCoefficient { get; set; }
        public float? TerminalVelocity { get; set; }

        /// <summary>
        /// With everything null, ToString writes only the two limit flag lines, both False.
        /// </summary>
        public LevelProperties()
        {
            LevelName = null;
            LevelAuthor = null;
            TimeLimit = null;
            ThrusterStrength = null;
            Fuel = null;
            ImpactRating = null;
            BounceElasticity = null;
            GravitationalStrength = null;
            GravitationalDirection = null;
            DragCoefficient = null;
            TerminalVelocity = null;
        }

        /// <summary>
        /// Shallow copy
        /// </summary>
        public LevelProperties Clone()
        {
            // Every member is a string or a nullable float, so the copy's properties can be set
            // without changing the original.
            return (LevelProperties)MemberwiseClone();
        }

        public override string ToString()
        {
            string s = String.Empty;
            // Line template of key, separator, value and newline. For key K and value 2.5, the
            // line is K, then the separator, then 2.5, then a line break.
            string t = "{0}" + Properties.Settings.Default.FileLevelDelimiterEquals + "{1}" + Environment.NewLine;
            if (LevelName != null)
                s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelLevelName, LevelName);
            if (LevelAuthor != null)
                s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelLevelAuthor, LevelAuthor);
            
            // time
            s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelIsTimeLimit, TimeLimit.HasValue);
            // The flag line is written as False even when there is no limit, so a reader learns
            // the limit is absent. The value line is added only after a True flag.
            if (TimeLimit.HasValue)
                s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelTimeLimit, TimeLimit);

            // tank
            s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelIsFuelLimit, Fuel.HasValue);
            if (Fuel.HasValue)
                s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelFuelLimit, Fuel);
            // Thruster strength, impact rating and the physics values have no flag line, so an
            // absent value just leaves no line.
            if (ThrusterStrength.HasValue)
                s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelThrusterStrength, ThrusterStrength);
            if (ImpactRating.HasValue)
                s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelHullImpactRating, ImpactRating);

            // physics
            if (BounceElasticity.HasValue)
                s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelBounceElasticity, BounceElasticity);
            if (GravitationalStrength.HasValue)
                s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelGravityStrength, GravitationalStrength);
            if (GravitationalDirection.HasValue)
                s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelGravityDirection, GravitationalDirection);
            if (TerminalVelocity.HasValue)
                s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelTerminalVelocity, TerminalVelocity);
            if (DragCoefficient.HasValue)
                s += String.Format(CultureInfo.InvariantCulture, t, Properties.Settings.Default.FileLevelDragCoefficient, DragCoefficient);

            // Numbers are formatted with the invariant culture, so the decimal separator is always
            // a point, whatever the machine's settings.
            return s;
        }
    }
}
