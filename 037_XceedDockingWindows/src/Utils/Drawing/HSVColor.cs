using System;
using System.Drawing;

namespace Xceed.Utils.Drawing
{
  /// <summary>
  /// Represents a color using hue (H), saturation (S), and value (V).
  /// In HSV color space, hue (H) is the color type. It can is described 
  /// using a number between 0 and 1, or between 0 and 360, depending on 
  /// whether it is normalized or not. In our case it is between 0 and 360. 
  /// Saturation (S) is the "purity" of the color (with "no" saturation 
  /// giving gray scale). Value (V) is the brightness. 
  /// </summary>
  internal class HSVColor
  {
    private double m_hue;
    private double m_saturation;
    private double m_value;

    /// <summary>
    /// Constructor to create a new HSV color from the specified System.Drawing.Color.
    /// </summary>
    /// <param name="color">A System.Drawing.Color.</param>
    public HSVColor( Color color )
    {
      this.RGBToHSV( color );
    }

    /// <summary>
    /// Constructor to create a new HSV color with the specified Hue,
    /// Saturation and Value values.
    /// </summary>
    /// <param name="hue">The hue, a value between 0 and 360.</param>
    /// <param name="saturation">The saturation, a value between 0 and 1.</param>
    /// <param name="value">The value, a value between 0 and 1.</param>
    public HSVColor( double hue, double saturation, double value )
    {
      this.Hue = hue;
      this.Saturation = saturation;
      this.Value = value;
    }

    /// <summary>
    /// Gets or sets the double value representing the hue of this HSVColor.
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
    /// Gets or sets the double value representing the Saturation of this HSVColor.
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
    /// Gets or sets the double value representing the Value of this HSVColor.
    /// </summary>
    public double Value
    {
      get
      {
        return m_value;
      }
      set
      {
        if( ( value < 0d ) || ( value > 1d ) )
          throw new ArgumentOutOfRangeException( "Value", value, "The value must be a between 0 and 1." );

        m_value = value;
      }
    }

    /// <summary>
    /// Converts this HSVColor to the corresponding System.Drawing.Color.
    /// </summary>
    /// <returns>A System.Drawing.Color.</returns>
    public Color ToColor()
    {
      return this.HSVToRGB();
    }

    //It converts value in HSV to normal RGB value from colorspectrum 0-255 
    private Color HSVToRGB()
    {
      double red = 0d;
      double green = 0d;
      double blue = 0d;

      if( m_saturation == 0 )
      {
        red = m_value;
        green = m_value;
        blue = m_value;
      }
      else
      {
        // The Hue setter already stores 360 as 0, so this branch only matters if the field is
        // assigned directly.
        if( m_hue == 360d )
        {
          m_hue = 0d;
        }

        double hueB = m_hue / 60;
        // The sextant index is 0..5 because the hue is below 360. For example, a hue of 200 gives
        // hueB 3.33, i = 3 and f 0.33.
        int i = ( int )( Math.Floor( hueB ) );

        double f = hueB - i;
        double p = m_value * ( 1d - m_saturation );
        double q = m_value * ( 1d - ( m_saturation * f ) );
        double t = m_value * ( 1d - ( m_saturation * ( 1d - f ) ) );

        // Each case assigns the full value, p, q or t according to the sextant's position on the
        // colour wheel.
        switch( i )
        {
          case 0:
            red = m_value;
            green = t;
            blue = p;
            break;

          case 1:
            red = q;
            green = m_value;
            blue = p;
            break;

          case 2:
            red = p;
            green = m_value;
            blue = t;
            break;

          case 3:
            red = p;
            green = q;
            blue = m_value;
            break;

          case 4:
            red = t;
            green = p;
            blue = m_value;
            break;

          case 5:
            red = m_value;
            green = p;
            blue = q;
            break;
        }
      }

      // Truncation applies as in HLS, so each channel is at most 255 and can be one lower than the
      // rounded value.
      return Color.FromArgb( ( int )( red * 255 ), ( int )( green * 255 ), ( int )( blue * 255 ) );
    }


    /// <summary>
    /// This function convert value color in rgb format to hsv format
    /// </summary>
    private void RGBToHSV( Color color )
    {
      // http://en.wikipedia.org/wiki/HSV_color_space#Converting_to_and_from_HSL_or_HSV

      double r, g, b;
      double maxColor;
      double minColor;
      double hue = 0;
      double saturation = 0;
      double value = 0;

      r = ( double )color.R / 255;
      g = ( double )color.G / 255;
      b = ( double )color.B / 255;

      maxColor = Math.Max( Math.Max( r, g ), b );
      minColor = Math.Min( Math.Min( r, g ), b );
      // max (red,green,blue)
      value = maxColor;

      // Pure black has max 0, and this guard avoids dividing zero by zero.
      if( maxColor != 0 )
      {
        saturation = ( maxColor - minColor ) / maxColor;
      }
      else
      {
        saturation = 0;   //for realization of grey color where is not cannel of RGB 
      }

      if( saturation == 0 )
      {
        hue = 0;  // achromatic color
      }
      else
      {
        double delta = maxColor - minColor;

        if( r == maxColor )
        {
          hue = ( g - b ) / delta;
        }
        else if( g == maxColor )
        {
          hue = 2 + ( b - r ) / delta;
        }
        else
        {
          hue = 4 + ( r - g ) / delta;
        }
      }

      // An achromatic colour keeps hue 0, so scaling and wrapping leave it at 0.
      hue *= 60;
      if( hue < 0 )
      {
        hue += 360;
      }

      // set to "HSV"
      this.Hue = hue;
      this.Saturation = saturation;
      this.Value = value;
    }
  }
}
