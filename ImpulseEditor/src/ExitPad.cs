/*
 * Draws an exit pad as a single line on the level canvas and converts it to its level-file form.
 * The constructor creates the line and adds it to the canvas. Draw repositions it from the actor's
 * point, Length and the shared gravity direction, and Destroy removes it again.
 */
using System;
using System.Globalization;
using System.Windows.Media;
using System.Windows.Shapes;
using ImpulseEditor.Properties;

namespace ImpulseEditor
{
	/// <summary>
	/// Represents an Exit Pad (or safe zone). When the player lands on one of these, it's like landing on the ground.
	/// </summary>
	public class ExitPad : Actor
	{
		#region Properties
		/// <summary>
		/// Length of the pad.
		/// </summary>
		public double Length { get; set; }
		#endregion Properties

		#region Fields
		private Line m_line = new Line();
		#endregion Fields

		#region Constructors
		public ExitPad()
			: base()
		{
			Length = 1.0;
			m_radius = Settings.Default.ExitPadRadius;

			#region Draw Nonsense
			m_line.StrokeThickness = Settings.Default.BrushThickness;
			m_line.Stroke = new SolidColorBrush(Settings.Default.ExitPadColour);
			DrawingHelper.LevelCanvas.Children.Add(m_line);
			#endregion Draw Nonsense
		}
		#endregion Constructors

		#region Methods
		public override Actor Clone()
		{
			ExitPad exitPad = new ExitPad();
			ExitPad ultimateParent = GetUltimateOwner() as ExitPad;

			// The copy takes position and length from the ultimate owner rather than from this
			// instance.
			exitPad.MoveTo(ultimateParent.Point);
			exitPad.Length = ultimateParent.Length;

			return exitPad;
		}

		public override void Destroy()
		{
			DrawingHelper.LevelCanvas.Children.Remove(m_line);
		}

		public override void Draw()
		{
			//weird number dealing with how cos and sin works
			m_line.X1 = DrawingHelper.ProjectionToPixels(m_x);
			m_line.Y1 = DrawingHelper.ProjectionToPixels(m_y);
			// GravityDirection is treated as a fraction of a full turn and shifted by half a turn,
			// so the pad points against gravity. With 0.25 the angle is 1.5π, cos is 0 and sin is
			// -1, which puts the far end at (x, y - Length).
			m_line.X2 = DrawingHelper.ProjectionToPixels(m_x + Length * Math.Cos((DrawingHelper.GravityDirection + .5) * Math.PI * 2));
			m_line.Y2 = DrawingHelper.ProjectionToPixels(m_y + Length * Math.Sin((DrawingHelper.GravityDirection + .5) * Math.PI * 2));
		}

		public override string ToString()
		{
			return string.Format(base.ToString(), Settings.Default.FileLevelExitPad);
		}

		public override string WriteLevelLine()
		{
			// Writes the tag, x, y and length in the order parseForExitPads reads them, using
			// invariant culture so the decimal point matches the loader's invariant parsing.
			return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}{3}{5}",
				Settings.Default.FileLevelExitPad,
				Settings.Default.FileLevelDelimiterEquals,
				m_x,
				Settings.Default.FileLevelDelimiterComma,
				m_y,
				Length);
		}
		#endregion Methods
	}
}
