/*
 * Draws an optional image and optional text inside one rectangle, placing the image by a
 * ContentAlignment. For left or right image alignment, the text rectangle is narrowed by the image
 * width so the two sit side by side. Centre alignment leaves the text rectangle at full size,
 * sharing space with the image. The static predicates sort the nine ContentAlignment values into
 * column and row groups for that placement.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;

namespace Xceed.Grid.Editors
{
  internal class GridImageBase
  {
    /// <summary>
    /// Example with clientRect (0,0,100,20) and a 16x16 image. MiddleLeft gives the text rectangle
    /// (16,0,84,20) and draws the image at (0,2). MiddleRight gives text (0,0,84,20) and the image
    /// at (84,2). TopCenter puts the image at (42,0), since (100-16)/2 uses integer division. With
    /// no image, the text fills clientRect.
    /// </summary>
    public static void PaintImage( Graphics graphics, Rectangle clientRect, Image image, ContentAlignment imageAlign, 
      string text, Font textFont, Color textColor, StringFormat textFormat )
    {
      bool hasText = ( ( text != null ) && ( text.Length > 0 ) );
      bool hasImage = ( image != null );
      Rectangle textRect = clientRect;

      if( hasImage )
      {
        if( hasText )
        {
          if( GridImageBase.IsLeftAlign( imageAlign ) )
          {
            textRect.Width -= image.Width;
            textRect.Offset( image.Width, 0 );
          }
          else
            if( GridImageBase.IsRightAlign( imageAlign ) )
          {
            textRect.Width -= image.Width;
          }
        }

        // Starts at the top-left corner, so left or top alignment needs no branch below; only
        // centre, right, middle and bottom move it.
        Point imageLocation = new Point( clientRect.Left, clientRect.Top );

        if( GridImageBase.IsCenterAlign( imageAlign ) )
        {
          imageLocation.X = clientRect.Left + ( ( clientRect.Width - image.Width ) / 2 );
        }
        else
          if( GridImageBase.IsRightAlign( imageAlign ) )
        {
          imageLocation.X = clientRect.Right - image.Width;
        }

        if( GridImageBase.IsMiddleAlign( imageAlign ) )
        {
          imageLocation.Y = clientRect.Top + ( ( clientRect.Height - image.Height ) / 2 );
        }
        else
          if( GridImageBase.IsBottomAlign( imageAlign ) )
        {
          imageLocation.Y = clientRect.Bottom - image.Height;
        }

        graphics.DrawImage( image, imageLocation );
      }

      if( hasText )
      {
        // The brush is made per call and disposed by the using block once the text is drawn.
        using( Brush brush = new SolidBrush( textColor ) )
        {
          graphics.DrawString( text, textFont, brush, textRect, textFormat );
        }
      }
    }

    /// <summary>
    /// Each predicate matches exactly three of the nine ContentAlignment values, one column or one
    /// row.
    /// </summary>
    public static bool IsLeftAlign( ContentAlignment align )
    {
      return ( ( align == ContentAlignment.BottomLeft ) ||
               ( align == ContentAlignment.MiddleLeft ) ||
               ( align == ContentAlignment.TopLeft ) );
    }

    public static bool IsCenterAlign( ContentAlignment align )
    {
      return ( ( align == ContentAlignment.BottomCenter ) ||
               ( align == ContentAlignment.MiddleCenter ) ||
               ( align == ContentAlignment.TopCenter ) );
    }

    public static bool IsRightAlign( ContentAlignment align )
    {
      return ( ( align == ContentAlignment.BottomRight ) ||
               ( align == ContentAlignment.MiddleRight ) ||
               ( align == ContentAlignment.TopRight ) );
    }

    public static bool IsTopAlign( ContentAlignment align )
    {
      return ( ( align == ContentAlignment.TopLeft ) ||
               ( align == ContentAlignment.TopCenter ) ||
               ( align == ContentAlignment.TopRight ) );
    }

    public static bool IsMiddleAlign( ContentAlignment align )
    {
      return ( ( align == ContentAlignment.MiddleLeft ) ||
               ( align == ContentAlignment.MiddleCenter ) ||
               ( align == ContentAlignment.MiddleRight ) );
    }

    public static bool IsBottomAlign( ContentAlignment align )
    {
      return ( ( align == ContentAlignment.BottomLeft ) ||
               ( align == ContentAlignment.BottomCenter ) ||
               ( align == ContentAlignment.BottomRight ) );
    }
  }
}
