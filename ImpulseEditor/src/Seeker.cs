/*
 * Represents a seeker as a circle on the level canvas and converts it to its level-file form. The
 * constructor takes the radius from the seeker setting and adds the ellipse to the canvas. Draw
 * places and sizes that ellipse, and Destroy takes it off the canvas.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using ImpulseEditor.Properties;

namespace ImpulseEditor
{
	/// <summary>
	/// Corresponds to a Pre-Android seeker actor, which manifests as a circle with a certain limited range of speed.
	/// </summary>
	public class Seeker : Actor
	{
		#region Properties
		/// <summary>
		/// Speed value of the Seeker.
		/// </summary>
		public double Speed { get; set; }
		#endregion Properties

		#region Fields
		private Ellipse m_circle = new Ellipse();
		#endregion Fields

		#region Constructors
		public Seeker()
			: base()
		{
			m_radius = Settings.Default.SeekerRadius;
			Speed = 1.0;

			#region Draw Nonsense
			m_circle.StrokeThickness = Settings.Default.BrushThickness;
			m_circle.Stroke = new SolidColorBrush(Settings.Default.SeekerColour);
			DrawingHelper.LevelCanvas.Children.Add(m_circle);
			#endregion Draw Nonsense
		}
		#endregion Constructors

		#region Methods
		public override Actor Clone()
		{
			Seeker seeker = new Seeker();
			Seeker ultimateParent = GetUltimateOwner() as Seeker;

			seeker.MoveTo(ultimateParent.Point);
			seeker.Speed = ultimateParent.Speed;

			return seeker;
		}

		public override void Destroy()
		{
			DrawingHelper.LevelCanvas.Children.Remove(m_circle);
		}

		public override void Draw()
		{
			// The radius is scaled by zoom before projection, and the ellipse is placed by its
			// top-left corner. With radius 0.5 at zoom 2 the scaled radius is 1, so the box starts
			// at x-1, y-1 and spans 2 units each way.
			double zoomedRadius = m_radius * DrawingHelper.ZoomLevel;
			Canvas.SetLeft(m_circle, DrawingHelper.ProjectionToPixels(m_x - zoomedRadius));
			Canvas.SetTop(m_circle, DrawingHelper.ProjectionToPixels(m_y - zoomedRadius));
			m_circle.Height = DrawingHelper.ProjectionToPixels(zoomedRadius * 2);
			m_circle.Width = DrawingHelper.ProjectionToPixels(zoomedRadius * 2);
		}

		public override string ToString()
		{
			return string.Format(base.ToString(), Settings.Default.FileLevelSeeker);
		}

		public override string WriteLevelLine()
		{
			// Speed comes before the coordinates here, matching parseForSeekers, which reads part
			// 1 as the speed and parts 2 and 3 as the position.
			return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}{3}{5}",
				Settings.Default.FileLevelSeeker,
				Settings.Default.FileLevelDelimiterEquals,
				Speed,
				Settings.Default.FileLevelDelimiterComma,
				m_x,
				m_y);
		}
		#endregion Methods
	}
}
