using System;
using System.Drawing; 

namespace Xceed.Utils.Drawing
{
  ///<since>4.0.0</since>
  internal class HSVColor
  {
    /// <summary>
    /// Derived from the R, G and B bytes only, so alpha is dropped.
    /// </summary>
    public HSVColor( Color color )
    {
      RGBToHSV( color );
    }

    /// <summary>
    /// Each argument passes through its setter, so out-of-range input throws
    /// ArgumentOutOfRangeException and a hue of 360 is stored as 0.
    /// </summary>
    public HSVColor( System.Double hue, System.Double saturation, System.Double value )
    {
      this.Hue = hue;
      this.Saturation = saturation;
      this.Value = value;
    }

    #region Hue property
    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets or sets the hue component of the color in degrees.
    /// </summary>
    /// <value>
    /// A double in the range of 0 to 360 that represents the value of the color's hue property.
    /// </value>
    //**********************************************************************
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
          throw new System.ArgumentOutOfRangeException("Hue", value, "The hue must be a between 0 and 360." );
        }

        m_hue = ( value == 360 ) ? 0 : value;
      }
    }

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Backs up the Hue property.
    /// </summary>
    //**********************************************************************
    private double m_hue;

    #endregion Hue property

    #region Saturation property
    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets or sets the saturation component of the color as a percentage.
    /// </summary>
    /// <value>
    /// A double value that represents the value of the color's saturation.  This is a value between 0 and 1.
    /// </value>
    //**********************************************************************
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
          throw new System.ArgumentOutOfRangeException( 
            "Saturation", value, "The saturation must be a between 0 and 1." ); 
        }

        m_saturation = value;
      }
    }

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Backs up the Saturation property.
    /// </summary>
    //**********************************************************************
    private double m_saturation;

    #endregion Saturation property

    #region Value property
    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets or sets the color's brightness value.
    /// </summary>
    /// <value>
    /// A double value that represents the value of the color's brightness.  This is a value between 0 and 1.
    /// </value>
    //**********************************************************************
    public double Value
    {
      get
      {
        return m_value;
      }
      set
      {
        if( ( value < 0 ) || ( value > 1 ) )
        {
          throw new System.ArgumentOutOfRangeException( 
            "Value", value, "The value must be a between 0 and 1." );
        }

        m_value = value;
      }
    }

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Backs up the Value property.
    /// </summary>
    //**********************************************************************
    private double m_value;

    #endregion Value property

    //**********************************************************************
    /// <summary>
    /// Converts an HSV color to an RGB color.
    /// </summary>
    /// <returns>
    /// Returns a <see cref="Color"/>.
    /// </returns>
    //**********************************************************************
    public Color ToColor()
    {
      return this.HSVToRGB();
    }

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Converts an HSV color to an RGB color.
    /// </summary>
    /// <returns>
    /// Returns a <see cref="Color"/>.
    /// </returns>
    //**********************************************************************
    private Color HSVToRGB()
    {
      double red = 0;
      double green = 0;
      double blue = 0;

      // Zero saturation is a gray: all channels equal the value and the hue is ignored.
      if( m_saturation == 0 )
      {
        red = m_value;
        green = m_value;
        blue = m_value;
      }
      else
      {
        if( m_hue == 360 )
          m_hue = 0;

        // The hue is split into a sector from 0 to 5 (the setter keeps it below 360) and the
        // fraction within that sector. Example: hue 90, saturation 1, value 1 gives sector 1 and
        // fraction 0.5, so temp4 is 0 and temp5 and temp6 are 0.5. Red is then 0.5, green 1 and
        // blue 0, which the cast turns into (127, 255, 0).
        double temp1 = m_hue / 60;
        int temp2 = (int)Math.Floor( temp1 );

        double temp3 = temp1 - temp2;

        // temp4 is the lowest channel. temp5 falls and temp6 rises across the sector.
        double temp4 = m_value * ( 1 - m_saturation );
        double temp5 = m_value * ( 1 - m_saturation * temp3 );
        double temp6 = m_value * ( 1 - m_saturation * ( 1 - temp3 ) );

        // Each sector fixes which channel holds the value, which holds temp4 and which one moves.
        switch( temp2 )
        {
          case 0:
            red = m_value;
            green = temp6;
            blue = temp4;
            break;

          case 1:
            red = temp5;
            green = m_value;
            blue = temp4;
            break;

          case 2:
            red = temp4;
            green = m_value;
            blue = temp6;
            break;

          case 3:
            red = temp4;
            green = temp5;
            blue = m_value;
            break;

          case 4:
            red = temp6;
            green = temp4;
            blue = m_value;
            break;

          case 5:
            red = m_value;
            green = temp4;
            blue = temp5;
            break;
        }
      }

      return Color.FromArgb( (int)( red * 255 ), (int)( green * 255 ), (int)( blue * 255 ) );
    }

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Converts RGB to HSV
    /// </summary>
    /// <param name="color"></param>
    //**********************************************************************
    private void RGBToHSV( Color color )
    {
      double red = (double)color.R / 255;
      double green = (double)color.G / 255;
      double blue = (double)color.B / 255;

      double max = Math.Max( Math.Max( red, green ), blue );
      double min = Math.Min( Math.Min( red, green ), blue );

      double hue = 0;
      double saturation = 0;
      double value = 0;

      // The value is the largest channel. Saturation is the spread relative to it, left at 0 for
      // black so nothing divides by zero.
      value = max;

      if( max != 0 )
      {
        saturation = ( max - min ) / max;
      }
      else
      {
        saturation = 0;
      }

      // Saturation 0 means max equals min, so temp is nonzero wherever it is used as a divisor
      // below.
      if( saturation == 0 )
      {
        hue = 0;
      }
      else
      {
        double temp = max - min;

        // Ties go to red, then green, and the final else covers blue as the largest channel. The
        // results lie in -1 to 5, in sixths of the circle.
        if( red == max )
        {
          hue = ( green - blue ) / temp;
        }
        else if( green == max )
        {
          hue = 2 + ( ( blue - red ) / temp );
        }
        else
        {
          hue = 4 + ( ( red - green ) / temp );
        }
      }

      hue *= 60;

      // Only red-dominant colors with blue above green go negative, and one wrap of 360 brings
      // them back into the setter's range.
      if( hue < 0 )
      {
        hue += 360;
      }

      this.Hue = hue;
      this.Saturation = saturation;
      this.Value = value;
    }
  }
}
