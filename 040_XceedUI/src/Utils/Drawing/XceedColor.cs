using System;
using System.Drawing;
using System.Globalization;

namespace Xceed.Utils.Drawing
{
  ///<since>4.0.0</since>
  internal sealed class XceedColor
  {
    /// <summary>
    /// All members are static, and the private constructor prevents instances.
    /// </summary>
    private XceedColor()
    {
    }

    /// <summary>
    /// Each pattern takes four consecutive bytes, which GetColorPattern reads in order as alpha,
    /// red, green and blue.
    /// </summary>
    private static byte[] _styleColorPatterns = new byte [] 
		{
			11, 55, 186, 143, 56, 44, 73, 91, 68, 12, 94, 107, 95, 10, 140, 203, 10, 93, 122, 88, 95, 61, 93, 91, 33, 11, 134, 241, 52, 93, 123, 87, 86, 58, 44, 69, 28, 59, 186, 253, 50, 30, 125, 82, 45, 52, 89, 44, 47, 12, 143, 251, 77, 44, 73, 47, 89, 55, 107, 44, 23, 10, 186, 200, 9, 93, 90, 80, 110, 61, 88, 123, 4, 79, 131, 204, 50, 26, 122, 95, 110, 10, 107, 18, 95, 20, 137, 143, 54, 40, 15, 10, 92, 63, 71, 94, 36, 54, 133, 251, 77, 101, 74, 20, 45, 125, 28, 28, 106, 79, 194, 143, 5, 24, 72, 104, 105, 79, 121, 93, 25, 59, 148, 204, 63, 26, 15, 116, 83, 10, 18, 44
		};

    //**********************************************************************
    /// <summary>
    /// Lightens a <see cref="Color"/> by a certain percent of the maximum lightness.
    /// </summary>
    /// <param name="color">
    /// The source <see cref="Color"/>.
    /// </param>
    /// <param name="percent">
    /// The percentage by which to lighten the source (a value from zero through 1).
    /// </param>
    /// <returns>
    /// Returns a <see cref="Color"/> that is a lightened version of the original.
    /// </returns>
    //**********************************************************************
    public static Color Light( Color color, double percent )
    {
      if( ( percent < 0 ) || ( percent > 1 ) )
      {
        throw new ArgumentOutOfRangeException( "percent", percent,
          "The percentage must be greater than or equal to zero and less than or equal to 1." );
      }

      HLSColor hls = new HLSColor( color );
      // Moves lightness toward 1 by the given share of the remaining distance. Example: lightness
      // 0.4 with percent 0.5 becomes 0.7. A percent of 1 always gives white.
      hls.Lightness = hls.Lightness + ( ( 1 - hls.Lightness ) * percent );

      return hls.ToColor();
    }

    //**********************************************************************
    /// <summary>
    /// Darkens a <see cref="Color"/> by a certain percentage.
    /// </summary>
    /// <param name="color">
    /// The source <see cref="Color"/>.
    /// </param>
    /// <param name="percent">
    /// The percentage by which to darken the source (a value from zero through 1).
    /// </param>
    /// <returns>
    /// Returns a <see cref="Color"/> that is a darkened version of the original.
    /// </returns>
    //**********************************************************************
    public static Color Dark( Color color, double percent )
    {
      if( ( percent < 0 ) || ( percent > 1 ) )
      {
        throw new ArgumentOutOfRangeException( "percent", percent,
          "The percentage must be greater than or equal to zero and less than or equal to 1." );
      }

      HLSColor hls = new HLSColor( color );
      // Scales lightness toward 0 while hue and saturation are kept. Example: 0.4 with percent 0.5
      // becomes 0.2. A percent of 1 gives black.
      hls.Lightness = hls.Lightness - ( hls.Lightness * percent );

      return hls.ToColor();
    }

    public static Color Merge( Color firstColor, double firstColorWeight, Color secondColor )
    {
      // Each channel is a linear blend, and the weight is not checked. Example: red 200 at weight
      // 0.25 with red 100 gives 50 + 75 = 125. A weight outside 0 to 1 can push a channel past 0
      // to 255, which makes FromArgb throw. Both alphas are ignored, so the result is opaque.
      int red = (int)Math.Round( ( firstColor.R * firstColorWeight ) + ( secondColor.R * ( 1 - firstColorWeight ) ) );
      int green = (int)Math.Round( ( firstColor.G * firstColorWeight ) + ( secondColor.G * ( 1 - firstColorWeight ) ) );
      int blue = (int)Math.Round( ( firstColor.B * firstColorWeight ) + ( secondColor.B * ( 1 - firstColorWeight ) ) );

      return Color.FromArgb( red, green, blue );
    }

    internal static Color GetColorPattern( int colorIndex )
    {
      // Valid indexes run from 0 to the pattern count minus one.
      if( ( colorIndex < 0 ) || ( colorIndex >= _styleColorPatterns.Length / 4 ) )
      {
        throw new ArgumentOutOfRangeException( "colorIndex",
                                                  colorIndex,
                                                  "The color index must be between 0 and " + ( _styleColorPatterns.Length / 4 ).ToString( CultureInfo.InvariantCulture ) );
      }

      return Color.FromArgb( _styleColorPatterns[ colorIndex * 4 ],
                              _styleColorPatterns[ ( colorIndex * 4 ) + 1 ],
                              _styleColorPatterns[ ( colorIndex * 4 ) + 2 ],
                              _styleColorPatterns[ ( colorIndex * 4 ) + 3 ] );
    }
  }
}
