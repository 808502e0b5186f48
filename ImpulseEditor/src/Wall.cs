/*
 * Models a wall segment as two linked Wall endpoints. The parameterless constructor makes the
 * owning end, which holds the canvas line. Passing that end to the second constructor makes its
 * partner, links OtherEnd both ways and sets the owner, but creates no line. Draw therefore only
 * acts on the end without an owner and stretches its line to the partner's position, while Destroy
 * skips an end that has no line.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using ImpulseEditor.Properties;

namespace ImpulseEditor
{
	/// <summary>
	/// Represents a wall line in a Pre-Android level.
	/// </summary>
	public class Wall : LineActor
	{
		#region Properties
		/// <summary>
		/// This property corresponds to the second end of the actor's line.
		/// </summary>
		public Wall OtherEnd { get; set; }
		#endregion Properties

		#region Fields
		private Line m_line;
		#endregion Fields

		#region Constructors
		public Wall()
			: base()
		{
			m_owner = null;
			HasPropertiesPage = false;
			
			m_line = new Line();
			m_line.StrokeThickness = Settings.Default.BrushThickness;
			m_line.Stroke = new SolidColorBrush(Settings.Default.WallColour);
			DrawingHelper.LevelCanvas.Children.Add(m_line);
			
			m_radius = Settings.Default.WallRadius;
		}

		public Wall(Wall otherEnd)
			: base()
		{
			OtherEnd = otherEnd;
			m_owner = otherEnd;
			// This back-link is how the owning end finds its partner in Draw, Clone and
			// WriteLevelLine.
			otherEnd.OtherEnd = this;
			m_radius = Settings.Default.WallRadius;
		}
		#endregion Constructors

		#region Methods
		public override Actor Clone()
		{
			Wall wallOne = new Wall();
			Wall wallTwo = new Wall(wallOne);
			Wall ultimateParent = GetUltimateOwner() as Wall;
			Wall ultimateParentOtherEnd = ultimateParent.OtherEnd;

			wallOne.MoveTo(ultimateParent.Point);
			wallTwo.MoveTo(ultimateParentOtherEnd.Point);

			// Only the owning end is returned; the caller reaches the partner through its
			// OtherEnd.
			return wallOne;
		}

		public override void Destroy()
		{
			if (m_line != null)
				DrawingHelper.LevelCanvas.Children.Remove(m_line);
		}

		public override void Draw()
		{
			if (m_owner == null)
			{
				m_line.X1 = DrawingHelper.ProjectionToPixels(m_x);
				m_line.Y1 = DrawingHelper.ProjectionToPixels(m_y);
				m_line.X2 = DrawingHelper.ProjectionToPixels(this.OtherEnd.X);
				m_line.Y2 = DrawingHelper.ProjectionToPixels(this.OtherEnd.Y);
			}
		}

		public override string ToString()
		{
			return string.Format(Resources.ActorLineStringFormat, Settings.Default.FileLevelWall, X, Y, OtherEnd.X, OtherEnd.Y);
		}

		public override string WriteLevelLine()
		{
			// Splitting this line gives five parts, the tag and then both endpoints, which is the
			// count parseForWallsAndFences requires.
			return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}{3}{5}{3}{6}",
				Settings.Default.FileLevelWall,
				Settings.Default.FileLevelDelimiterEquals,
				X,
				Settings.Default.FileLevelDelimiterComma,
				Y,
				OtherEnd.X,
				OtherEnd.Y);
		}
		#endregion Methods
	}
}
