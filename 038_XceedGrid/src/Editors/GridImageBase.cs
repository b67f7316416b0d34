/*
 * Draws an optional image and optional text into one rectangle, placing the image by a
 * ContentAlignment and giving the text the room the image leaves. It also sorts ContentAlignment
 * values into column and row groups for the editors' layout code.
 */
using System.Drawing;

namespace Xceed.Grid.Editors
{
  internal class GridImageBase
  {
    /// <summary>
    /// When both image and text are present, a left- or right-aligned image takes its width from
    /// the text rectangle on that side. A 100-wide area with a 16-wide left image puts the text at
    /// x+16 with width 84. A centred image leaves the text rectangle whole, so the two overlap. The
    /// text is drawn after the image, on top of it.
    /// </summary>
    public static void PaintImage( Graphics graphics, Rectangle clientRect, Image image, ContentAlignment imageAlign, string text, Font textFont, Color textColor, StringFormat textFormat )
    {
      bool textPresent = ( ( text != null ) && ( text.Length > 0 ) );
      bool imagePresent = ( image != null );
      Rectangle textRect = clientRect;

      if( imagePresent )
      {
        if( textPresent )
        {
          if( GridImageBase.IsLeftAlign( imageAlign ) )
          {
            textRect.Width -= image.Width;
            textRect.Offset( image.Width, 0 );
          }
          else if( GridImageBase.IsRightAlign( imageAlign ) )
          {
            textRect.Width -= image.Width;
          }
        }

        // The point starts at the top-left corner, which covers left and top alignment without a
        // branch.
        Point point = new Point( clientRect.Left, clientRect.Top );

        if( GridImageBase.IsCenterAlign( imageAlign ) )
        {
          // Integer division, so a 16-wide image in 100 pixels starts 42 pixels in.
          point.X = clientRect.Left + ( ( clientRect.Width - image.Width ) / 2 );
        }
        else if( GridImageBase.IsRightAlign( imageAlign ) )
        {
          point.X = clientRect.Right - image.Width;
        }

        if( GridImageBase.IsMiddleAlign( imageAlign ) )
        {
          point.Y = clientRect.Top + ( ( clientRect.Height - image.Height ) / 2 );
        }
        else if( GridImageBase.IsBottomAlign( imageAlign ) )
        {
          point.Y = clientRect.Bottom - image.Height;
        }

        // The image is drawn at the computed point without scaling it to the rectangle.
        graphics.DrawImage( image, point );
      }

      if( textPresent )
      {
        // A new brush is made for each call and disposed after drawing.
        using( Brush textBrush = new SolidBrush( textColor ) )
        {
          graphics.DrawString( text, textFont, textBrush, textRect, textFormat );
        }
      }
    }

    /// <summary>
    /// Each predicate tests one column or one row of the nine ContentAlignment values, and every
    /// one of those values passes exactly one column test and one row test.
    /// </summary>
    public static bool IsLeftAlign( ContentAlignment align )
    {
      return( ( align == ContentAlignment.BottomLeft ) || ( align == ContentAlignment.MiddleLeft ) || ( align == ContentAlignment.TopLeft ) );
    }
    
    public static bool IsCenterAlign( ContentAlignment align )
    {
      return( ( align == ContentAlignment.BottomCenter ) || ( align == ContentAlignment.MiddleCenter ) || ( align == ContentAlignment.TopCenter ) );
    }
    
    public static bool IsRightAlign( ContentAlignment align )
    {
      return( ( align == ContentAlignment.BottomRight ) || ( align == ContentAlignment.MiddleRight ) || ( align == ContentAlignment.TopRight ) );
    }
    
    public static bool IsTopAlign( ContentAlignment align )
    {
      return( ( align == ContentAlignment.TopLeft ) || ( align == ContentAlignment.TopCenter ) || ( align == ContentAlignment.TopRight ) );
    }
    
    public static bool IsMiddleAlign( ContentAlignment align )
    {
      return( ( align == ContentAlignment.MiddleLeft ) || ( align == ContentAlignment.MiddleCenter ) || ( align == ContentAlignment.MiddleRight ) );
    }
    
    public static bool IsBottomAlign( ContentAlignment align )
    {
      return( ( align == ContentAlignment.BottomLeft ) || ( align == ContentAlignment.BottomCenter ) || ( align == ContentAlignment.BottomRight ) );
    }
  }
}
