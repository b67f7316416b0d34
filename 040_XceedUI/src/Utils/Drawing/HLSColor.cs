using System;
using System.Drawing;

namespace Xceed.Utils.Drawing
{
  ///<since>4.0.0</since>
  internal class HLSColor
  {
    //**********************************************************************
    /// <summary>
    /// Initializes a new instance of the <see cref="HLSColor"/> class.
    /// </summary>
    /// <param name="color">
    /// A source <see cref="Color"/> that will be used to set the values.
    /// </param>
    //**********************************************************************
    public HLSColor( System.Drawing.Color color )
    {
      // Only the R, G and B bytes are read, so alpha is dropped. Each component then goes through
      // its range-checked setter.
      RGBToHLS( color );
    }


    //**********************************************************************
    /// <summary>
    /// Initializes a new instance of the <see cref="HLSColor"/> class.
    /// </summary>
    /// <param name="hue">
    /// A double in the range of 0 to 360 that represents the value of the color's hue property.
    /// </param>
    /// <param name="saturation">
    /// A double value that represents the value of the color's saturation.  This is a value between 0 and 1.
    /// </param>
    /// <param name="lightness">
    /// A double value that represents the value of the color's lightness.  This is a value between 0 and 1.
    /// </param>
    //**********************************************************************
    public HLSColor( double hue, double lightness, double saturation )
    {
      // The argument order is hue, lightness, saturation. Swapping the last two gives a different
      // color without any error, because both use the 0 to 1 range.
      this.Hue = hue;
      this.Lightness = lightness;
      this.Saturation = saturation;
    }

    #region Hue property
    //**********************************************************************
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
          throw new System.ArgumentOutOfRangeException( 
            "Hue", value, "The hue must be a between 0 and 360." );
        }

        // 360 is accepted but stored as 0, so both name the same red hue and Hue never reads back
        // as 360.
        m_hue = ( value == 360 ) ? 0 : value;
      }
    }

    //**********************************************************************
    /// <summary>
    /// Backs up the Hue property.
    /// </summary>
    //**********************************************************************
    private double m_hue;

    #endregion Hue property

    #region Lightness property
    //**********************************************************************
    /// <summary>
    /// Gets or sets the lightness component of the color as a percentage.
    /// </summary>
    /// <value>
    /// A double value that represents the value of the color's lightness.  This is a value between 0 and 1.
    /// </value>
    //**********************************************************************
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
          throw new System.ArgumentOutOfRangeException( 
            "Lightness", value, "The lightness must be a between 0 and 1." );
        }

        m_lightness = value;
      }
    }

    //**********************************************************************
    /// <summary>
    /// Backs up the Lightness property.
    /// </summary>
    //**********************************************************************
    private double m_lightness;

    #endregion Lightness property

    #region Saturation property
    //**********************************************************************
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
    /// <summary>
    /// Backs up the Saturation property.
    /// </summary>
    //**********************************************************************
    private double m_saturation;

    #endregion Saturation property

    //**********************************************************************
    /// <summary>
    /// Converts an HLS color to an RGB color.
    /// </summary>
    /// <returns>
    /// Returns a <see cref="Color"/>.
    /// </returns>
    //**********************************************************************
    public System.Drawing.Color ToColor()
    {
      return this.HLSToRGB();
    }

    //**********************************************************************
    /// <summary>
    /// Converts an HLS color to an RGB color.
    /// </summary>
    /// <returns>
    /// Returns a <see cref="Color"/>.
    /// </returns>
    //**********************************************************************
    private System.Drawing.Color HLSToRGB()
    {
      // Q is the upper bound for every channel and P the lower. At lightness 0.5 and saturation 1,
      // Q = 1 and P = 0. The final cast to int truncates rather than rounds, so a channel of 0.5
      // becomes 127.
      System.Double Q;
      if( m_lightness <= 0.5d )
      {
        Q = m_lightness * ( 1 + m_saturation );
      }
      else
      {
        Q = ( m_lightness + m_saturation ) - ( m_lightness * m_saturation );
      }

      // P and Q lie either side of the lightness and average to it: (P + Q) / 2 = lightness.
      System.Double P = ( 2 * m_lightness ) - Q;

      System.Double red;
      System.Double green;
      System.Double blue;

      // Gray: all three channels equal the lightness and the hue is ignored.
      if( m_saturation == 0 )
      {
        blue = m_lightness;

        red = blue;
        green = blue;
      }
      else
      {
        // The channels are sampled 120 degrees apart, and GetColorValue wraps the shifted hue back
        // into 0 to 360. Example: hue 0, lightness 0.5, saturation 1 gives red at 120 (Q = 1),
        // green at 0 (P = 0) and blue at -120 wrapped to 240 (P = 0), which is pure red.
        red = GetColorValue( P, Q, m_hue + 120 );
        green = GetColorValue( P, Q, m_hue );
        blue = GetColorValue( P, Q, m_hue - 120 );
      }

      // Convert RGB doubles into an RGB color
      return Color.FromArgb( (System.Int32)( red * 255 ), (System.Int32)( green * 255 ), (System.Int32)( blue * 255 ) );
    }

    //**********************************************************************
    /// <summary>
    /// Converts RGB to HSL.
    /// </summary>
    /// <param name="color"></param>
    //**********************************************************************
    private void RGBToHLS( Color color )
    {
      // The channels are scaled to 0 to 1 so the max/min formulas below work on fractions.
      System.Double red = color.R / 255d;
      System.Double green = color.G / 255d;
      System.Double blue = color.B / 255d;

      System.Double max = System.Math.Max( System.Math.Max( red, green ), blue );
      System.Double min = System.Math.Min( System.Math.Min( red, green ), blue );

      System.Double hue = 0d;
      System.Double lightness = 0d;
      System.Double saturation = 0d;

      // Example: (255, 0, 0) gives max 1 and min 0, so lightness 0.5.
      lightness = ( max + min ) / 2d;

      // Equal channels are a gray. Handling them here also keeps delta, which is used as a divisor
      // below, nonzero.
      if( max == min )
      {
        saturation = 0;
        hue = 0;
      }
      else
      {
        // Both denominators are positive here. With max different from min, max + min is above 0,
        // and 2 - max - min is above 0 because min is below 1.
        if( lightness <= 0.5d )
        {
          saturation = ( max - min ) / ( max + min );
        }
        else
        {
          saturation = ( max - min ) / ( 2d - max - min );
        }

        System.Double delta = max - min;

        // The largest channel picks the hue sector, and ties go to red first, then green. Red
        // gives -1 to 1, green 1 to 3 and blue 3 to 5, in sixths of the circle.
        if( red == max )
        {
          hue = ( green - blue ) / delta;
        }
        else if( green == max )
        {
          hue = 2d + ( ( blue - red ) / delta );
        }
        else if( blue == max )
        {
          hue = 4d + ( ( red - green ) / delta );
        }

        hue *= 60;

        // Only the red branch can go negative, by at most 60 degrees, so one wrap of 360 is
        // enough. Example: (255, 0, 128) gives about -30.1, which is stored as 329.9.
        if( hue < 0 )
        {
          hue += 360;
        }
      }

      this.Hue = hue;
      this.Saturation = saturation;
      this.Lightness = lightness;
    }

    //**********************************************************************
    /// <summary>
    /// Gets the value of a specified color component.
    /// </summary>
    /// <param name="n1"></param>
    /// <param name="n2"></param>
    /// <param name="hue"></param>
    /// <returns>
    /// Returns the value of the specified color component.  This value
    /// ranges from 0 to 1.  The intensity of the color
    /// component increases with its value.
    /// </returns>
    //**********************************************************************
    private System.Double GetColorValue( System.Double n1, System.Double n2, System.Double hue )
    {
      // A single wrap covers every caller, since the stored hue is below 360 and is shifted by at
      // most 120 either way (-120 to 480).
      if( hue > 360 )
      {
        hue -= 360;
      }
      else if( hue < 0 )
      {
        hue += 360;
      }

      System.Double value = n1;

      // The result is a trapezoid. It rises from n1 to n2 over 0 to 60, holds n2 up to 180, falls
      // back to n1 by 240 and stays at n1 to 360. Example: n1 = 0, n2 = 1 and hue 30 give 0.5.
      if( hue < 60 )
      {
        value = n1 + ( ( n2 - n1 ) * hue / 60 );
      }
      else if( hue < 180 )
      {
        value = n2;
      }
      else if( hue < 240 )
      {
        value = n1 + ( ( n2 - n1 ) * ( 240 - hue ) / 60 );
      }

      return value;
    }
  }
}
