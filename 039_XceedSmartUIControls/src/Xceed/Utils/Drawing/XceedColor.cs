/*
 * Static colour helpers. They lighten or darken a colour by moving its HLS lightness, blend two
 * colours channel by channel, and read a colour from a packed byte table. The private constructor
 * keeps the class from being instantiated from outside.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace Xceed.Utils.Drawing
{
	internal sealed class XceedColor
	{
		private XceedColor()
		{
		}
    public static Color Light( Color color, double percent )
    {
      if( ( percent < 0 ) || ( percent > 1 ) )
      {
        throw new ArgumentOutOfRangeException( "percent", percent, "The percentage must be greater than or equal to zero and less than or equal to 1." );
      }

      HLSColor hls = new HLSColor( color );
      // Moves lightness the given fraction of the way toward 1: lightness 0.5 and percent 0.5 give
      // 0.75.
      hls.Lightness += ( 1 - hls.Lightness ) * percent;
      return hls.ToColor();
    }

		public static Color Dark(Color color,double percent)
		{
      if( ( percent < 0 ) || ( percent > 1 ) )
      {
        throw new ArgumentOutOfRangeException( "percent", percent, "The percentage must be greater than or equal to zero and less than or equal to 1." );
      }

      HLSColor hls = new HLSColor( color );
      // Moves lightness the given fraction of the way toward 0: lightness 0.5 and percent 0.5 give
      // 0.25.
      hls.Lightness -= hls.Lightness * percent;
      return hls.ToColor();
    }

		public static Color Merge( Color firstColor, double firstColorWeight, Color secondColor )
    {
      // Takes a weighted average of each channel and rounds it: red values of 200 and 100 with
      // weight 0.25 give 50 + 75 = 125. No alpha is passed, so the result is opaque and the
      // inputs' alpha is ignored.
      return Color.FromArgb(
         (int)Math.Round( ( firstColor.R * firstColorWeight ) + ( secondColor.R * ( 1 - firstColorWeight ) ) ),
         (int)Math.Round( ( firstColor.G * firstColorWeight ) + ( secondColor.G * ( 1 - firstColorWeight ) ) ),
         (int)Math.Round( ( firstColor.B * firstColorWeight ) + ( secondColor.B * ( 1 - firstColorWeight ) ) ) );
    }

    // Style color patterns are stored into an array of bytes,
    // four bytes per color in the order alpha, red, green, blue.
    private static byte[] _styleColorPatterns = { 
                  11, 55,186,143, 56, 44, 73, 91, 68, 12, 94,107, 95, 10,140,203, 10, 93,122, 88, 95, 61, 93, 91, 33, 11,134,241, 52, 93,123, 87, 86, 58, 44, 69, 28, 59,186,253, 50, 30,
                 125, 82, 45, 52, 89, 44, 47, 12,143,251, 77, 44, 73, 47, 89, 55,107, 44, 23, 10,186,200,  9, 93, 90, 80,110, 61, 88,123,  4, 79,131,204, 50, 26,122, 95,110, 10,107,
                  18, 95, 20,137,143, 54, 40, 15, 10, 92, 63, 71, 94, 36, 54,133,251, 77,101, 74, 20, 45,125, 28, 28,106, 79,194,143,  5, 24, 72,104,105, 79,121, 93, 25, 59,148,204,
                  63, 26, 15,116, 83, 10, 18, 44                  
            };

    internal static Color GetColorPattern( int colorIndex )
    {
      // There is one valid index for every four bytes; index 2 reads bytes 8 to 11 as alpha, red,
      // green and blue.
      if( colorIndex < 0 || colorIndex >= ( XceedColor._styleColorPatterns.Length / 4 ) )
      {
        throw new ArgumentOutOfRangeException( "colorIndex", (int)colorIndex, "The color index must be between 0 and " + (XceedColor._styleColorPatterns.Length / 4).ToString( CultureInfo.InvariantCulture ) );
      }

      return Color.FromArgb( _styleColorPatterns[ colorIndex * 4 ],_styleColorPatterns[ colorIndex * 4 + 1 ],
        _styleColorPatterns[ colorIndex * 4 + 2 ],_styleColorPatterns[ colorIndex * 4 + 3 ] );
    }

	}
}
