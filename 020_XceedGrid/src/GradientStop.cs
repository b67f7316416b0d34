/*
 * One color stop of a gradient: a position between 0 and 1 inclusive and a non-empty color, both
 * checked on construction and on every set. The parameterless constructor skips those checks and
 * yields offset 0 with Color.Empty, a state the setters and the other constructor reject, so such
 * a stop holds an empty color until Color is assigned.
 */
using System;
using System.Drawing;
using Xceed.Grid;
using Xceed.UI;

namespace Xceed.Grid
{
	public class GradientStop
	{
    public GradientStop( double offset, Color color )
    {
      if( offset < 0.0 || offset > 1.0 )
        throw new ArgumentOutOfRangeException( "offset", offset, "A GradientStop object's offset must be between 0 and 1." );

      if( color.IsEmpty )
        throw new ArgumentException( "Color cannot be empty.", "color" );

      m_offset = offset;
      m_color = color;
    }

    public GradientStop()
    {
      m_offset = 0.0;
      m_color = Color.Empty;
    }

		public double Offset
		{
      get
      {
        return m_offset;
      }

      set
      {
        if( value < 0.0 || value > 1.0 )
          throw new ArgumentOutOfRangeException( "value", value, "A GradientStop's offset must be between 0 and 1." );

				m_offset = value;
      }
		}

		public Color Color
		{
			get 
			{ 
				return m_color; 
			}
      
      set
      {
        if( value.IsEmpty )
          throw new ArgumentException( "Color cannot be empty.", "value" );

				m_color = value;
      }
    }

    override public bool Equals( object obj )
    {
      GradientStop stop = obj as GradientStop;
      if( stop == null )
        return false;

      // Offsets are compared exactly, so 0.5 and a computed 0.49999 differ; colors are compared
      // with Color.Equals.
      if( ( m_offset != stop.m_offset ) ||
        ( !m_color.Equals( stop.m_color ) ) )
        return false;

      return true;
    }
    override public int GetHashCode()
    {
      return ( m_offset.GetHashCode() ^ m_color.GetHashCode() );
    }

    private double m_offset;
		private Color m_color;
	}
}
