using System;
using System.Drawing;

namespace Xceed.Utils.Drawing
{
  /// <summary>
  /// Represents a color using hue (H), lightness (L), and saturation (S).
  /// Ranges of HLS values are H(hue): 0-360, L(Lightness):0-1, S(Saturation) :0-1.
  /// </summary>
  internal class HLSColor
  {
    private double m_hue;
    private double m_lightness;
    private double m_saturation;

    /// <summary>
    /// Constructor to create a new HLS color from the specified System.Drawing.Color.
    /// </summary>
    /// <param name="color">A System.Drawing.Color.</param>
    public HLSColor( Color color )
    {
      this.RGBToHLS( color );
    }

    /// <summary>
    /// Constructor to create a new HLS color with the specified Hue,
    /// Lightness and Saturation values.
    /// </summary>
    /// <param name="hue">The hue, a value between 0 and 360.</param>
    /// <param name="lightness">The lightness, a value between 0 and 1.</param>
    /// <param name="saturation">The saturation, a value between 0 and 1.</param>
    public HLSColor( double hue, double lightness, double saturation )
    {
      this.Hue = hue;
      this.Lightness = lightness;
      this.Saturation = saturation;
    }

    /// <summary>
    /// Gets or sets the hue of the HLSColor.
    /// </summary>
    public double Hue
    {
      get
      {
        return m_hue;
      }
      set
      {
        if( ( value < 0d ) || ( value > 360d ) )
          throw new ArgumentOutOfRangeException( "Hue", value, "The hue must be a between 0 and 360." );

        m_hue = ( value == 360d ) ? 0d : value;
      }
    }

    /// <summary>
    /// Gets or sets the lightness of the HLSColor.
    /// </summary>
    public double Lightness
    {
      get
      {
        return m_lightness;
      }
      set
      {
        if( ( value < 0d ) || ( value > 1d ) )
          throw new ArgumentOutOfRangeException( "Lightness", value, "The lightness must be a between 0 and 1." );

        m_lightness = value;
      }
    }

    /// <summary>
    /// Gets or sets the saturation of the HLSColor.
    /// </summary>
    public double Saturation
    {
      get
      {
        return m_saturation;
      }
      set
      {
        if( ( value < 0d ) || ( value > 1d ) )
          throw new ArgumentOutOfRangeException( "Saturation", value, "The saturation must be a between 0 and 1." );

        m_saturation = value;
      }
    }

    /// <summary>
    /// Converts the current HSL color to a RGB color.
    /// </summary>
    /// <returns>A System.Drawing.Color.</returns>
    public Color ToColor()
    {
      return this.HLSToRGB();
    }

    private Color HLSToRGB()
    {
      // http://en.wikipedia.org/wiki/HSV_color_space#Conversion_from_HSL_to_RGB
      // http://en.wikipedia.org/wiki/HSV_color_space#Geometric_transformation_computing_RGB_from_HSV

      double r, g, b;
      double temp1, temp2;

      // Chooses the upper bound for the hue ramp according to which half of the lightness range
      // the colour lies in.
      if( m_lightness <= 0.5 )
      {
        temp1 = m_lightness * ( 1.0 + m_saturation );
      }
      else
      {
        temp1 = m_lightness + m_saturation - m_lightness * m_saturation;
      }

      temp2 = 2.0 * m_lightness - temp1;

      if( m_saturation == 0 )
      {
        // With zero saturation the hue is ignored and every channel equals the lightness, giving a
        // grey.
        r = g = b = m_lightness;
      }
      else
      {
        // The red and blue hues can fall outside 0..360 here, and GetColorValue wraps them back by
        // one turn.
        r = GetColorValue( temp2, temp1, m_hue + 120 );
        g = GetColorValue( temp2, temp1, m_hue );
        b = GetColorValue( temp2, temp1, m_hue - 120 );
      }

      // Casting truncates instead of rounding, so a channel of 0.999 becomes 254 rather than 255.
      return Color.FromArgb( ( int )( r * 255.0 ), ( int )( g * 255.0 ), ( int )( b * 255.0 ) );
    }


    //rgb convert to hls
    private void RGBToHLS( Color color )
    {
      //http://en.wikipedia.org/wiki/HSV_color_space#Conversion_from_RGB_to_HSL_or_HSV
      double r, g, b;

      r = ( double )color.R / 255;
      g = ( double )color.G / 255;
      b = ( double )color.B / 255;

      double maxColor = Math.Max( Math.Max( r, g ), b );
      double minColor = Math.Min( Math.Min( r, g ), b );

      double hue = 0;
      double saturation = 0;
      double lightness = 0;

      lightness = ( maxColor + minColor ) / 2;

      if( maxColor == minColor )
      {
        saturation = 0;   // it is a grey color
        hue = 0;
      }
      else
      {
        if( lightness <= 0.5 )
        {
          saturation = ( maxColor - minColor ) / ( maxColor + minColor );
        }
        else
        {
          saturation = ( maxColor - minColor ) / ( 2 - maxColor - minColor );
        }

        double delta = maxColor - minColor;

        // The branch of the largest channel sets the sextant offset: 0 for red, 2 for green, 4 for
        // blue.
        if( r == maxColor )
        {
          hue = ( ( ( g - b ) / delta ) );
        }
        else if( g == maxColor )
        {
          hue = 2 + ( ( b - r ) / delta );
        }
        else if( b == maxColor )
        {
          hue = 4 + ( ( r - g ) / delta );
        }

        hue *= 60.0;

        // A negative hue only comes from the red branch when blue exceeds green. For example, -0.5
        // becomes -30 and then 330.
        if( hue < 0.0 )
        {
          hue += 360.0;
        }
      }

      // set to "HLS"
      this.Hue = hue;
      // The setters range-check each value, and a hue of exactly 360 is stored as 0.
      this.Saturation = saturation;
      this.Lightness = lightness;
    }

    /// <summary>
    /// Return value of color
    /// </summary>
    private double GetColorValue( double n1, double n2, double hue )
    {
      // One wrap is enough because callers pass the stored hue shifted by at most 120.
      if( hue > 360 )
      {
        hue -= 360;
      }
      else if( hue < 0 )
      {
        hue += 360;
      }

      double ret = n1;

      // This is the piecewise ramp: rising below 60, flat at n2 up to 180, falling to 240, and n1
      // from there.
      if( hue < 60 )
      {
        ret = n1 + ( ( ( n2 - n1 ) * hue ) / 60 );
      }
      else if( hue < 180 )
      {
        ret = n2;
      }
      else if( hue < 240 )
      {
        ret = n1 + ( ( ( n2 - n1 ) * ( 240 - hue ) ) / 60 );
      }

      return ret;
    }
  }
}
