using System;
using System.Drawing;

namespace Xceed.Utils.Drawing
{
  internal sealed class FontUtils
  {
    private FontUtils()
    {
    }

    #region MeasureString static method

    public static SizeF MeasureString( Graphics graphics, string text, Font font, StringFormat format )
    {
      // Width argument 0 means no wrapping limit, so this is the single-line size that the bold
      // correction below adjusts.
      SizeF returnSize = graphics.MeasureString( text, font, 0, format );

      // Since characters in bold will need more space than the same characters in another style,
      // we correct the width of the string by counting the real pixel width using
      // character ranges, then comparing that with the regular text length.

      // Of course, this refinement should only occur if the font is Bold,
      // and the string is not empty.

      if( ( font.Bold ) && ( text.Length > 0 ) )
      {
        SizeF boldSize = SizeF.Empty;
        SizeF regularSize = SizeF.Empty;

        using( StringFormat formatCharRange = new StringFormat( format ) )
        {
          // last index is exclusive
          formatCharRange.SetMeasurableCharacterRanges( new CharacterRange[] { new CharacterRange( 0, text.Length ) } );
          // An effectively unbounded layout rectangle keeps the range from wrapping or clipping,
          // so its bounds reflect the full text extent.
          Region[] regs = graphics.MeasureCharacterRanges( text, font, new RectangleF( 0, 0, float.MaxValue, float.MaxValue ), formatCharRange );

          if( regs.Length > 0 )
          {
            boldSize = regs[ 0 ].GetBounds( graphics ).Size;
          }

          // Made to fix an ArithmeticException bug when displaying the Arabic character
          Font f = null;
          // The regular-style copy is created only for this comparison and is disposed in the
          // finally block even if measuring throws.
          try
          {
            // A second attempt is made after an ArithmeticException, and a failure on that attempt
            // propagates to the caller.
            try
            {
              f = new Font( font, FontStyle.Regular );
            }
            catch( ArithmeticException )
            {
              f = new Font( font, FontStyle.Regular );
            }

            Region[] regsReg = graphics.MeasureCharacterRanges( text, f, new RectangleF( 0, 0, float.MaxValue, float.MaxValue ), formatCharRange );

            if( regsReg.Length > 0 )
            {
              regularSize = regsReg[ 0 ].GetBounds( graphics ).Size;
            }
          }
          finally
          {
            if( f != null )
            {
              f.Dispose();
            }
          }
        }

        // Only growth is applied, so the result is never smaller than the plain MeasureString
        // size. For example, bold 52.4 against regular 48.1 adds 4.3 to the width.
        if( boldSize.Width > regularSize.Width )
        {
          returnSize.Width += boldSize.Width - regularSize.Width;
        }

        if( boldSize.Height > regularSize.Height )
        {
          returnSize.Height += boldSize.Height - regularSize.Height;
        }
      }

      return returnSize;
    }

    #endregion
  }
}
