/*
 * Shows a circular exit zone on the level canvas. The constructor adds an ellipse to the shared
 * level canvas, Draw positions and sizes it from the zone's centre and radius, and Destroy removes
 * it again. Clone copies the position and radius of the ultimate owner into a new zone.
 * WriteLevelLine turns the zone into one level-file line.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows;

namespace ImpulseEditor
{
  public class ExitZone : Actor
  {
    private Ellipse m_circle = new Ellipse();

    public ExitZone()
    {
      // exit zones can't be scaled
      Scales = false;

      // set the circle to have a radius of one
      m_radius = 1d;

      m_circle.StrokeThickness = Properties.Settings.Default.BrushThickness;
      m_circle.Stroke = new SolidColorBrush( Properties.Settings.Default.ExitZoneColour );

      // Each new zone adds its own ellipse, which stays on the canvas until Destroy removes it.
      DrawingHelper.LevelCanvas.Children.Add( m_circle );
    }

    public override Actor Clone()
    {
      ExitZone clone = new ExitZone();
      ExitZone thisActorOwner = this.GetUltimateOwner() as ExitZone;

      clone.MoveTo( thisActorOwner.Point );
      clone.Radius = thisActorOwner.Radius;

      return clone;
    }

    public override void Destroy()
    {
      DrawingHelper.LevelCanvas.Children.Remove( m_circle );
    }

    public override void Draw()
    {
      // The ellipse's corner is the centre minus the radius; for example, centre (5, 3) with
      // radius 1 puts the corner at (4, 2) before pixel conversion, and the size at 2.
      Canvas.SetLeft( m_circle, DrawingHelper.ProjectionToPixels( m_x - m_radius ) );
      Canvas.SetTop( m_circle, DrawingHelper.ProjectionToPixels( m_y - m_radius ) );

      m_circle.Height = DrawingHelper.ProjectionToPixels( m_radius * 2 );
      m_circle.Width = DrawingHelper.ProjectionToPixels( m_radius * 2 );
    }

    public override String ToString()
    {
      return String.Format( base.ToString(), Properties.Settings.Default.FileLevelExitZone );
    }

    public override String WriteLevelLine()
    {
      // Invariant culture keeps a point as the decimal separator; the output is the key, the
      // equals delimiter, then x, y and radius separated by the comma delimiter.
      return String.Format( CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}{3}{5}",
                             Properties.Settings.Default.FileLevelExitZone,
                             Properties.Settings.Default.FileLevelDelimiterEquals,
                             this.m_x,
                             Properties.Settings.Default.FileLevelDelimiterComma,
                             this.m_y,
                             this.m_radius );
    }
  }
}
