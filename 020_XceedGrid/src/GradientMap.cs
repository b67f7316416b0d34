/*
 * Describes a gradient as a direction plus an ordered list of color stops, and hands the stops out
 * as parallel offset and color arrays. The mode defaults to Vertical and raises
 * GradientModeChanged when it actually changes. The stop list is exposed get-only and edited in
 * place by callers. Cloning copies each stop into new GradientStop objects, so edits to the stops
 * of a clone do not reach the original.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using Xceed.UI;

namespace Xceed.Grid
{
  public class GradientMap : ICloneable
  {
    public GradientMap()
    {
      m_gradientMode = this.DefaultGradientMode;
      m_gradientStops = new GradientStopList();
    }

    protected GradientMap( GradientMap template )
    {
      m_gradientMode = template.GradientMode;

      m_gradientStops = new GradientStopList();
      int count = template.GradientStops.Count;
      for( int i = 0; i < count; i++ )
      {
        GradientStop stop = template.GradientStops[ i ];

        // New stops are built rather than shared; GradientStop is mutable, so sharing would tie
        // both maps' stops together.
        this.GradientStops.Add( new GradientStop( stop.Offset, stop.Color ) );
      }
    }

    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    [Description( "Represents the gradient stop list." )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public GradientStopList GradientStops
    {
      get
      {
        return m_gradientStops;
      }
    }

    #region GradientMode Property

    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    [Description( "Represents the orientation of the gradientMap." )]
    public GradientMode GradientMode
    {
      get
      {
        return m_gradientMode;
      }
      set
      {
        // Assigning the default goes through ResetGradientMode, which raises the event only if the
        // current mode differed; the end state matches a plain assignment.
        if( this.DefaultGradientMode.Equals( value ) )
        {
          this.ResetGradientMode();
          return;
        }

        if( m_gradientMode.Equals( value ) )
          return;

        m_gradientMode = value;

        this.OnGradientModeChanged( EventArgs.Empty );
      }
    }

    protected virtual GradientMode DefaultGradientMode
    {
      get
      {
        return GradientMode.Vertical;
      }
    }

    public void ResetGradientMode()
    {
      if( this.ShouldSerializeGradientMode() == true )
      {
        m_gradientMode = this.DefaultGradientMode;

        this.OnGradientModeChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeGradientMode()
    {
      // Only a non-default mode is serialized, so the designer omits Vertical.
      return ( m_gradientMode != this.DefaultGradientMode );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the GradientMode property is changed." )]
    public event EventHandler GradientModeChanged;

    protected virtual void OnGradientModeChanged( EventArgs e )
    {
      if( this.GradientModeChanged != null )
        this.GradientModeChanged( this, e );
    }

    #endregion

    public void GetOffsetColorPairs(
      out double[] offsets,
      out Color[] colors
    )
    {
      this.GradientStops.GetOffsetColorPairs( out offsets, out colors );
    }

    override public bool Equals( object obj )
    {
      GradientMap gradient = obj as GradientMap;
      if( gradient == null )
        return false;

      // Both the mode and the stop list must match; how stops are compared is decided by
      // GradientStopList.Equals.
      if( ( gradient.GradientMode == this.GradientMode ) &&
        ( gradient.GradientStops.Equals( this.GradientStops ) ) )
        return true;

      return false;
    }

    override public int GetHashCode()
    {
      return this.GradientMode.GetHashCode() ^ this.GradientStops.GetHashCode();
    }

    #region ICloneable Members

    public object Clone()
    {
      return new GradientMap( this );
    }

    #endregion

    private GradientStopList m_gradientStops;
    private GradientMode m_gradientMode;
  }
}
