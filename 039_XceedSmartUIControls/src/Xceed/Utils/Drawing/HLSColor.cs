/*
 * Holds a colour as a hue in degrees plus lightness and saturation as fractions, and converts to
 * and from System.Drawing.Color. Building from a Color runs the RGB-to-HLS conversion, and ToColor
 * runs the reverse. Every component goes through the range-checked property setters, so an
 * out-of-range value throws ArgumentOutOfRangeException on construction or assignment.
 */
using System;
using System.Drawing;

namespace Xceed.Utils.Drawing
{
	internal class HLSColor
	{
    #region Private Members

    private double m_hue;
    private double m_lightness;
    private double m_saturation;

    #endregion Private Members

    #region Constructors

    public HLSColor( Color color )
    {
      this.RGBToHLS( color );
    }

    public HLSColor( double hue, double lightness, double saturation )
    {
      this.Hue = hue;
      this.Lightness = lightness;
      this.Saturation = saturation;
    }

    #endregion Constructors

    #region Public Properties

    public double Hue
    {
      get
      {
        return m_hue;
      }

      set
      {
        if( ( value < 0 ) || ( value > 360 ) )
        {
          throw new ArgumentOutOfRangeException(
            "Hue", value,
            "The hue must be a between 0 and 360." );
        }

        // A hue of 360 degrees is stored as 0, which keeps the hue in [0, 360).
        m_hue = ( value == 360 ) ? 0 : value;
      }
    }

    public double Lightness
    {
      get
      {
        return m_lightness;
      }

      set
      {
        if( ( value < 0 ) || ( value > 1 ) )
        {
          throw new ArgumentOutOfRangeException(
            "Lightness", value,
            "The lightness must be a between 0 and 1." );
        }

        m_lightness = value;
      }
    }

    public double Saturation
    {
      get
      {
        return m_saturation;
      }

      set
      {
        if( ( value < 0 ) || ( value > 1 ) )
        {
          throw new ArgumentOutOfRangeException(
            "Saturation", value,
            "The saturation must be a between 0 and 1." );
        }

        m_saturation = value;
      }
    }

    #endregion Public Properties

    #region Public Methods

    public Color ToColor()
    {
      return this.HLSToRGB();
    }

    #endregion Public Methods

    #region Private Methods

    /// <summary>
    /// Converts the HLS coordinates to RGB coordinates.
    /// </summary>
    /// <returns>The converted <see cref="Color"/>.</returns>
    private Color HLSToRGB()
    {
      double r, g, b, m1, m2;
 
      // m2 is the top of the channel range and m1 the bottom; for lightness 0.5 and saturation 1,
      // m2 = 1 and m1 = 0.
      if( m_lightness <= 0.5 )
      {
        m2 = m_lightness * ( 1 + m_saturation );
      }
      else
      {
        m2 = m_lightness + m_saturation - ( m_lightness * m_saturation );
      }

      m1 = ( m_lightness * 2 ) - m2;

      // Greyscale.
      if( m_saturation == 0 )
      {
        r = g = b = m_lightness;
      }
      else
      {
        // Red, green and blue sample the same curve at hues shifted by +120, 0 and −120. With hue
        // 0, m1 0 and m2 1 they give 1, 0 and 0, which is pure red.
        r = this.GetColorValue( m1, m2, m_hue + 120 );
        g = this.GetColorValue( m1, m2, m_hue );
        b = this.GetColorValue( m1, m2, m_hue - 120 );
      }

      // The cast truncates, so a channel of 0.999 becomes 254, not 255.
      return Color.FromArgb( (int)( r * 255 ), (int)( g * 255 ), (int)( b * 255 ) );
    }

    /// <summary>
    /// Converts a color from RGB space to HLS space.
    /// </summary>
    /// <param name="color">The <see cref="Color"/> to convert.</param>
    private void RGBToHLS( Color color )
    {
      double r = color.R / 255d;
      double g = color.G / 255d;
      double b = color.B / 255d;

      double max = Math.Max( Math.Max( r, g ), b );
      double min = Math.Min( Math.Min( r, g ), b );
      double delta = 0;
      double saturation = 0;
      double lightness = 0;

      // Calculate lightness.
      lightness = ( max + min ) / 2;

      // Equal channels make max − min zero, so the saturation and hue formulas below would divide
      // by zero; the colour is grey, with hue 0.
      if( max == min )
      {
        // Greyscale.
        saturation = 0;
        delta = 0;
      }
      else
      {
        // Calculate saturation.
        if( lightness <= 0.5 )
        {
          saturation = ( max - min ) / ( max + min );
        }
        else
        {
          saturation = ( max - min ) / ( 2 - max - min );
        }

        // Calculate hue.
        double deltaMax = max - min;

        // Pure red (1, 0, 0) gives lightness 0.5, saturation 1 / 1 = 1 and delta (0 − 0) / 1 = 0,
        // so hue 0.
        if( r == max )
        {
          delta = ( g - b ) / deltaMax;
        }
        else if( g == max )
        {
          delta = 2 + ( b - r ) / deltaMax;
        }
        else if( b == max )
        {
          delta = 4 + ( r - g ) / deltaMax;
        }

        delta *= 60;

        // The red branch gives a negative delta when blue exceeds green; adding 360 maps, for
        // example, −60 to 300.
        if( delta < 0 )
        {
          delta += 360;
        }
      }

      this.Hue = delta;
      this.Saturation = saturation;
      this.Lightness = lightness;
    }

    private double GetColorValue( double n1, double n2, double hue )
    {
      // Inputs come from hue ± 120 with hue below 360, so one wrap brings them into range. A hue
      // of exactly 360 is left as it is and returns n1, the same as 0.
      if( hue > 360 )
      {
        hue -= 360;
      }
      else if( hue < 0 )
      {
        hue += 360;
      }

      double value = n1;

      // The value ramps from n1 to n2 over 0–60 degrees, holds at n2 up to 180, ramps back down
      // over 180–240 and stays at n1 after that.
      if( hue < 60 )
      {
        value = ( n1 + ( ( n2 - n1 ) * hue / 60 ) );
      }
      else if( hue < 180 )
      {
        value = ( n2 );
      }
      else if( hue < 240 )
      {
        value = ( n1 + ( ( n2 - n1 ) * ( 240 - hue ) / 60 ) );
      }

      return value;
    }

    #endregion Private Methods
  }
}
