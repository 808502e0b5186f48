/*
 * Models a fence as two linked end-point actors. The parameterless constructor makes the owning
 * end, which holds the line on the level canvas. The second constructor makes the other end, owned
 * by the first and linked to it both ways. Only the owning end updates the line in Draw, from its
 * own point and its partner's. Clone rebuilds such a pair at the same two points, and
 * WriteLevelLine writes both ends as one level-file line.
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
  public class Fence : LineActor
  {
    private Line m_line;

    public Fence()
    {
      m_owner = null;
      this.HasPropertiesPage = false;

      m_line = new Line();
      m_line.StrokeThickness = Properties.Settings.Default.BrushThickness;
      m_line.Stroke = new SolidColorBrush( Properties.Settings.Default.FenceColour );
      DrawingHelper.LevelCanvas.Children.Add( m_line );

      m_radius = Properties.Settings.Default.FenceRadius;
    }

    /// <summary>
    /// This end creates no line of its own and sets its owner to its partner, so Draw skips it and
    /// Destroy finds no line to remove.
    /// </summary>
    public Fence( Fence otherEnd )
    {
      m_otherEnd = otherEnd;
      m_owner = otherEnd;
      otherEnd.OtherEnd = this;

      m_radius = Properties.Settings.Default.FenceRadius;
    }

    private Fence m_otherEnd;

    public Fence OtherEnd
    {
      get
      {
        return m_otherEnd;
      }
      set
      {
        m_otherEnd = value;
      }
    }

    public override Actor Clone()
    {
      Fence clone1 = new Fence();
      Fence clone2 = new Fence( clone1 );

      // Clone starts from the ultimate owner, so the owning end's point goes to clone1 and its
      // partner's point goes to clone2.
      Fence thisActorOwner = this.GetUltimateOwner() as Fence;
      Fence theOtherEndOfThisActor = thisActorOwner.OtherEnd;

      clone1.MoveTo( thisActorOwner.Point );
      clone2.MoveTo( theOtherEndOfThisActor.Point );

      // Only the owning end is returned; the second end is reached through its OtherEnd.
      return clone1;
    }

    public override void Destroy()
    {

      // actor's line may have been nulled before, and it may not have been added to the canvas yet
      if ( null != m_line )
      {
        DrawingHelper.LevelCanvas.Children.Remove( m_line );
      }
    }

    public override void Draw()
    {
      // ensure that this actor controls the line for the fence
      if ( null == m_owner )
      {
        m_line.X1 = DrawingHelper.ProjectionToPixels( m_x );
        m_line.Y1 = DrawingHelper.ProjectionToPixels( m_y );
        m_line.X2 = DrawingHelper.ProjectionToPixels( this.OtherEnd.X );
        m_line.Y2 = DrawingHelper.ProjectionToPixels( this.OtherEnd.Y );
      }
    }

    public override String ToString()
    {
      return String.Format( Properties.Resources.ActorLineStringFormat, Properties.Settings.Default.FileLevelFence, this.X , this.Y , this.OtherEnd.X, this.OtherEnd.Y );
    }

    public override String WriteLevelLine()
    {
      // Invariant culture keeps a point as the decimal separator; the line holds the key, then the
      // x, y pair of this end followed by that of the other end.
      return String.Format( CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}{3}{5}{3}{6}",
                            Properties.Settings.Default.FileLevelFence,
                            Properties.Settings.Default.FileLevelDelimiterEquals,
                            this.X,
                            Properties.Settings.Default.FileLevelDelimiterComma,
                            this.Y,
                            this.OtherEnd.X,
                            this.OtherEnd.Y );
    }
  }
}
