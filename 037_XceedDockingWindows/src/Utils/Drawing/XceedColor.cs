using System;
using System.Drawing;
using System.Globalization;

namespace Xceed.Utils.Drawing
{
  /// <summary>
  /// Contains operations used for modifying or merging colors.
  /// </summary>
  ///
  internal sealed class XceedColor
  {
    private XceedColor()
    {
    }

    /// <summary>
    /// Lightens th Color by the specified percent.
    /// </summary>
    /// <param name="color">Original Color.</param>
    /// <param name="percent">Percent to lighten the Color (between 0 and 1).</param>
    /// <returns>Lighter Color.</returns>
    public static Color Light( Color color, double percent )
    {
      if( ( percent < 0 ) || ( percent > 1 ) )
        throw new ArgumentOutOfRangeException( "percent", percent, "The percentage must be greater than or equal to zero and less than or equal to 1." );

      HLSColor hlsColor = new HLSColor( color );
      // This moves lightness toward 1 by the given fraction. For example, L 0.4 with percent 0.5
      // gives 0.4 + 0.6 × 0.5 = 0.7.
      hlsColor.Lightness += ( 1 - hlsColor.Lightness ) * percent;

      return hlsColor.ToColor();
    }

    /// <summary>
    /// Darkens th Color by the specified percent.
    /// </summary>
    /// <param name="color">Original Color.</param>
    /// <param name="percent">Percent to darken the Color (between 0 and 1).</param>
    /// <returns>Darker Color.</returns>
    public static Color Dark( Color color, double percent )
    {
      if( ( percent < 0 ) || ( percent > 1 ) )
        throw new ArgumentOutOfRangeException( "percent", percent, "The percentage must be greater than or equal to zero and less than or equal to 1." );

      HLSColor hlsColor = new HLSColor( color );
      // This scales lightness toward 0. For example, L 0.4 with percent 0.25 gives 0.3. A percent
      // of 1 always yields black.
      hlsColor.Lightness -= hlsColor.Lightness * percent;

      return hlsColor.ToColor();
    }

    /// <summary>
    /// Merge the two Color with the specified weight (0-1) of firstColor.
    /// </summary>
    /// <param name="firstColor">First color to merge.</param>
    /// <param name="firstColorWeight">Weight of the first color (between 0 and 1).</param>
    /// <param name="secondColor">Second color to merge.</param>
    /// <returns>Merged Color.</returns>
    public static Color Merge( Color firstColor, double firstColorWeight, Color secondColor )
    {
      // The weight is not range-checked, and a weight outside 0..1 can push a channel outside
      // 0..255, making FromArgb throw. For example, R 200 at weight 0.25 with R 100 gives 50 + 75
      // = 125. Alpha is always 255 in the result.
      return Color.FromArgb( ( int )Math.Round( firstColor.R * firstColorWeight + secondColor.R * ( 1 - firstColorWeight ) ),
         ( int )Math.Round( firstColor.G * firstColorWeight + secondColor.G * ( 1 - firstColorWeight ) ),
         ( int )Math.Round( firstColor.B * firstColorWeight + secondColor.B * ( 1 - firstColorWeight ) ) );
    }

    /// <summary>
    /// Returns the color pattern of a given color
    /// </summary>
    /// <returns></returns>
    internal static Color GetColorPattern( int colorIndex )
    {
      // Each entry uses four consecutive bytes, passed to FromArgb in the order alpha, red, green,
      // blue, so the valid indices are 0 to Length/4 - 1.
      if( ( colorIndex < 0 ) || ( colorIndex >= ( s_styleColorPatterns.Length / 4 ) ) )
      {
        // The message quotes Length/4 as the upper bound, although that value itself is rejected.
        throw new ArgumentOutOfRangeException( "colorIndex", colorIndex, "The color index must be between 0 and " + ( s_styleColorPatterns.Length / 4 ).ToString( System.Globalization.CultureInfo.InvariantCulture ) );
      }

      return Color.FromArgb(
         s_styleColorPatterns[ colorIndex * 4 ],
         s_styleColorPatterns[ ( colorIndex * 4 ) + 1 ],
         s_styleColorPatterns[ ( colorIndex * 4 ) + 2 ],
         s_styleColorPatterns[ ( colorIndex * 4 ) + 3 ] );
    }

    //Used to limit the number of call to Color.FormArgb(). Call once at member variable initialisation
    //Caution: Project localization may skip this byte array!
    private static byte[] s_styleColorPatterns = new byte[]
      {
         0x0B, 0x37, 0xBA, 0x8F, 0x38, 0x2C, 0x49, 0x5B, 0x44, 0x0C, 0x5E, 0x6B, 0x5F, 0x0A, 0x8C, 0xCB, 
         0x0A, 0x5D, 0x7A, 0x58, 0x5F, 0x3D, 0x5D, 0x5B, 0x21, 0x0B, 0x86, 0xF1, 0x34, 0x5D, 0x7B, 0x57, 
         0x56, 0x3A, 0x2C, 0x45, 0x1C, 0x3B, 0xBA, 0xFD, 0x32, 0x1E, 0x7D, 0x52, 0x2D, 0x34, 0x59, 0x2C,
         0x2F, 0x0C, 0x8F, 0xFB, 0x4D, 0x2C, 0x49, 0x2F, 0x59, 0x37, 0x6B, 0x2C, 0x17, 0x0A, 0xBA, 0xC8,
         0x09, 0x5D, 0x5A, 0x50, 0x6E, 0x3D, 0x58, 0x7B, 0x04, 0x4F, 0x83, 0xCC, 0x32, 0x1A, 0x7A, 0x5F,
         0x6E, 0x0A, 0x6B, 0x12, 0x5F, 0x14, 0x89, 0x8F, 0x36, 0x28, 0x0F, 0x0A, 0x5C, 0x3F, 0x47, 0x5E,
         0x24, 0x36, 0x85, 0xFB, 0x4D, 0x65, 0x4A, 0x14, 0x2D, 0x7D, 0x1C, 0x1C, 0x6A, 0x4F, 0xC2, 0x8F,
         0x05, 0x18, 0x48, 0x68, 0x69, 0x4F, 0x79, 0x5D, 0x19, 0x3B, 0x94, 0xCC, 0x3F, 0x1A, 0x0F, 0x74,
         0x53, 0x0A, 0x12, 0x2C
      };
  }
}
