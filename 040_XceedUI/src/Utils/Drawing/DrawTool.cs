/*
 * Static GDI+ and Win32 painting helpers for borders, fills, gradients, images and text. Opacity
 * works by scaling a colour's alpha channel. For solid colours this usually happens after the
 * colour is mapped through Graphics.GetNearestColor, and for images it happens through a colour
 * matrix. The scaled colour is then passed to a plainer overload, so the actual drawing sits in a
 * few core methods such as DrawSolidColorLines, DrawGradient, DrawStretchImage and DrawTileImage.
 * Window move frames are drawn straight into a device context by inverting pixels with a lazily
 * created pattern brush held in the static fields at the end of the class, so drawing the same
 * frame twice restores the screen. Disabled images use a grayscale colour matrix, and disabled
 * text is drawn twice, one pixel apart, in highlight and shadow colours derived from the back
 * colour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Xceed.Utils;
using Xceed.Utils.Win32;
using ImageAttributes = System.Drawing.Imaging.ImageAttributes;

namespace Xceed.Utils.Drawing
{
  /// <summary>
  /// Holds only static members; all state lives in the two static brush fields at the bottom of the
  /// class.
  /// </summary>
  internal sealed class DrawTool
  {
    #region Constructors

    /// <summary>
    /// Private constructor so the static-only class cannot be instantiated.
    /// </summary>
    private DrawTool()
    {
      //Empty
    }

    #endregion Constructors

    #region Public Methods

    #region Borders

    #region DrawSolidBorder

    public static void DrawSolidBorder( Graphics graphics, Rectangle rectangle,
      Color leftTopColor, Color rightBottomColor )
    {
      // The four corners are inclusive pixel positions, hence the -1. For rectangle (0,0,10,5)
      // they are BottomLeft (0,4), TopLeft (0,0), TopRight (9,0) and BottomRight (9,4).
      Point BottomLeft = new Point( rectangle.X, rectangle.Y + rectangle.Height - 1 );
      Point TopLeft = new Point( rectangle.X, rectangle.Y );
      Point TopRight = new Point( rectangle.X + rectangle.Width - 1, rectangle.Y );
      Point BottomRight = new Point( rectangle.X + rectangle.Width - 1, rectangle.Y + rectangle.Height - 1 );

      // Bottom and right edges are drawn first, each reaching the shared bottom-right corner
      // pixel.
      DrawSolidColorLines( graphics, BottomLeft, BottomRight, rightBottomColor, 1.0 );
      DrawSolidColorLines( graphics, TopRight, BottomRight, rightBottomColor, 1.0 );
      // Pulling these corners in by one pixel stops the left and top edges one pixel short. They
      // then cover (0,0)-(0,3) and (0,0)-(8,0) in the example, so the bottom-left and top-right
      // pixels keep rightBottomColor.
      BottomLeft.Y--;
      TopRight.X--;
      DrawSolidColorLines( graphics, TopLeft, BottomLeft, leftTopColor, 1.0 );
      DrawSolidColorLines( graphics, TopLeft, TopRight, leftTopColor, 1.0 );
    }

    /// <summary>
    /// bottomRight is treated as exclusive: points (0,0) and (10,5) give a 10x5 rectangle. Opacity
    /// is folded into the colours here, and the four-colour overload below draws them at full
    /// scale.
    /// </summary>
    public static void DrawSolidBorder( Graphics graphics, Point topLeft, Point bottomRight,
      Color leftTopColor, Color rightBottomColor, double opacity )
    {
      DrawSolidBorder( graphics, new Rectangle( topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y ),
        Color.FromArgb( ( int )( leftTopColor.A * opacity ), graphics.GetNearestColor( leftTopColor ) ),
        Color.FromArgb( ( int )( rightBottomColor.A * opacity ), graphics.GetNearestColor( rightBottomColor ) ) );
    }

    public static void DrawSolidBorder( Graphics graphics, Rectangle rectangle,
      Color leftTopColor, Color rightBottomColor, double opacity )
    {
      // Color.FromArgb(alpha, color) keeps the RGB of the nearest device colour and replaces only
      // alpha. With A=255 and opacity 0.5 the cast gives (int)127.5 = 127.
      leftTopColor = Color.FromArgb( ( int )( leftTopColor.A * opacity ), graphics.GetNearestColor( leftTopColor ) );
      rightBottomColor = Color.FromArgb( ( int )( rightBottomColor.A * opacity ), graphics.GetNearestColor( rightBottomColor ) );
      DrawSolidBorder( graphics, rectangle, leftTopColor, rightBottomColor );
    }

    #endregion

    #region  DrawWindowMoveFrame

    public static void DrawWindowMoveFrame( Rectangle rectangle )
    {
      // Uses the system frame border size as the thickness of each side of the frame.
      DrawWindowMoveFrame( rectangle, SystemInformation.FrameBorderSize );
    }

    public static void DrawWindowMoveFrame( Rectangle rectangle, int thickness )
    {
      DrawWindowMoveFrame( rectangle, new System.Drawing.Size( thickness, thickness ) );
    }

    public static void DrawWindowMoveFrame( Rectangle rectangle, System.Drawing.Size thickness )
    {
      // Takes a cached device context for the whole desktop window, so the frame is drawn over
      // everything on screen rather than inside one control.
      IntPtr deviceContext = User32.GetDCEx( User32.GetDesktopWindow(), IntPtr.Zero, (uint)( User32.DCX_CACHE | User32.DCX_LOCKWINDOWUPDATE | User32.DCX_WINDOW ) );

      try
      {
        DrawWindowMoveFrame( deviceContext, rectangle, thickness );
      }
      finally
      {
        // The finally block hands the desktop DC back even if drawing throws.
        User32.ReleaseDC( IntPtr.Zero, deviceContext );
      }
    }

    public static void DrawWindowMoveFrame( Graphics graphics, Rectangle rectangle )
    {
      DrawWindowMoveFrame( graphics, rectangle, SystemInformation.FrameBorderSize );
    }

    public static void DrawWindowMoveFrame( Graphics graphics, Rectangle rectangle, int thickness )
    {
      DrawWindowMoveFrame( graphics, rectangle, new System.Drawing.Size( thickness, thickness ) );
    }

    /// <summary>
    /// Variant for callers that already have a Graphics. The HDC obtained below must be released
    /// before the Graphics is used again for GDI+ drawing, which the finally block guarantees.
    /// </summary>
    public static void DrawWindowMoveFrame( Graphics graphics, Rectangle rectangle, System.Drawing.Size thickness )
    {
      if( graphics == null )
        throw new ArgumentNullException( "graphics" );

      IntPtr deviceContext = graphics.GetHdc();

      try
      {
        DrawWindowMoveFrame( deviceContext, rectangle, thickness );
      }
      finally
      {
        graphics.ReleaseHdc( deviceContext );
      }
    }

    /// <summary>
    /// This method is an almost exact copy of the method that can be found here :
    /// http://msdn2.microsoft.com/en-us/library/aa969172.aspx
    /// </summary>
    public static void DrawWindowMoveFrame( IntPtr deviceContext, Rectangle rectangle, System.Drawing.Size thickness )
    {
      // A zero handle is rejected up front, before any brush is selected into the DC.
      if( deviceContext == IntPtr.Zero )
        throw new ArgumentNullException( "deviceContext" );

      // Empty rectangles or zero thickness draw nothing, and the brush is never touched.
      if( rectangle.IsEmpty || thickness.IsEmpty )
        return;

      // draws a frame as four rectangles or one (if the window is too small)

      // The window move frame brush to use when drawing the window move frame.
      IntPtr oldBrush = Gdi32.SelectObject( deviceContext, WindowMoveFrameBrush );

      // With PATINVERT each pixel becomes brush pattern XOR destination. Calling this method again
      // with the same rectangle and thickness inverts the same pixels back, which is how the frame
      // is erased.
      try
      {
        foreach( Rectangle currentRectangle in GetRectanglesFromThickness( rectangle, thickness ) )
        {
          // http://msdn2.microsoft.com/en-us/library/aa932332.aspx
          Gdi32.PatBlt( deviceContext,
            currentRectangle.Left,
            currentRectangle.Top,
            currentRectangle.Width,
            currentRectangle.Height,
            Gdi32.TernaryRasterOperations.PATINVERT );
        }
      }
      finally
      {
        // put the old brush back in the device context
        Gdi32.SelectObject( deviceContext, oldBrush );
      }
    }

    /// <summary>
    /// Splits the frame into side strips that never overlap, because with XOR drawing a pixel
    /// painted twice would cancel out.
    /// </summary>
    private static Rectangle[] GetRectanglesFromThickness( Rectangle rectangle, System.Drawing.Size thickness )
    {
      // If the opposite sides would meet or overlap, the whole rectangle is returned instead. With
      // thickness (4,3) that happens when width <= 8 or height <= 6.
      if( ( rectangle.Width <= ( thickness.Width * 2 ) )
        || ( rectangle.Height <= ( thickness.Height * 2 ) ) )
      {
        // The window is too small to paint the four sides
        return new Rectangle[] { rectangle };
      }

      // Example: rectangle (0,0,100,50) with thickness (4,3) gives top (0,0,100,3), bottom
      // (0,47,100,3), left (0,3,4,44) and right (96,3,4,44). Top and bottom take the corners, and
      // the sides fill only the span between them.
      Rectangle[] rectangles = new Rectangle[ 4 ];
      rectangles[ 0 ] = rectangle;
      rectangles[ 0 ].Height = thickness.Height;

      rectangles[ 1 ] = rectangle;
      rectangles[ 1 ].Y = rectangle.Bottom - thickness.Height;
      rectangles[ 1 ].Height = thickness.Height;

      rectangles[ 2 ] = rectangle;
      rectangles[ 2 ].Width = thickness.Width;
      rectangles[ 2 ].Y += thickness.Height;
      rectangles[ 2 ].Height -= ( thickness.Height * 2 );

      rectangles[ 3 ] = rectangle;
      rectangles[ 3 ].X = rectangle.Right - thickness.Width;
      rectangles[ 3 ].Width = thickness.Width;
      rectangles[ 3 ].Y += thickness.Height;
      rectangles[ 3 ].Height -= ( thickness.Height * 2 );

      return rectangles;
    }

    /// <summary>
    /// The windows move frame brush to use when drawing the window move frame.
    /// </summary>
    private static IntPtr WindowMoveFrameBrush
    {
      // Creates the pattern brush on first use and then returns the same handle on every call. The
      // lock ensures two threads cannot both create it.
      get
      {
        lock( _windowMoveFrameBrushMonitor )
        {
          if( _windowMoveFrameBrush == IntPtr.Zero )
          {
            // Monochrome 8x8 bitmap with one plane and one bit per pixel, built from the given row
            // data; it is used only as the pattern source.
            IntPtr bitmap = Gdi32.CreateBitmap( 8, 8, 1, 1, new short[] { ( short )0x55, ( short )0xAA, ( short )0x55, ( short )0xAA, ( short )0x55, ( short )0xAA, ( short )0x55, ( short )0xAA } );

            try
            {
              _windowMoveFrameBrush = Gdi32.CreatePatternBrush( bitmap );
            }
            finally
            {
              // The temporary bitmap is deleted right after the brush is created from it, whether
              // or not CreatePatternBrush succeeds.
              Gdi32.DeleteObject( bitmap );
            }
          }
          return _windowMoveFrameBrush;
        }
      }
    }

    #endregion DrawWindowMoveFrame

    #region DrawThreeDimensionalBorder

    /// <summary>
    /// Draws two nested one-pixel borders at full opacity: an outer pair of colours and an inner
    /// pair one pixel in.
    /// </summary>
    public static void DrawThreeDimensionalBorder( Graphics graphics, Rectangle rectangle,
      Color leftTopColor, Color rightBottomColor, Color insideLeftTopColor, Color insideRightBottomColor )
    {
      DrawThreeDimensionalBorder( graphics, rectangle, leftTopColor, rightBottomColor,
        insideLeftTopColor, insideRightBottomColor, 1.0 );
    }

    /// <summary>
    /// bottomRight is exclusive, as in the point overload of DrawSolidBorder. The colours are
    /// converted with opacity here and then passed on together with the same opacity value.
    /// </summary>
    public static void DrawThreeDimensionalBorder( Graphics graphics, Point topLeft, Point bottomRight,
      Color leftTopColor, Color rightBottomColor, Color insideLeftTopColor, Color insideRightBottomColor, double opacity )
    {
      DrawThreeDimensionalBorder( graphics,
        new Rectangle( topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y ),
        Color.FromArgb( ( int )( leftTopColor.A * opacity ), graphics.GetNearestColor( leftTopColor ) ),
        Color.FromArgb( ( int )( rightBottomColor.A * opacity ), graphics.GetNearestColor( rightBottomColor ) ),
        Color.FromArgb( ( int )( insideLeftTopColor.A * opacity ), graphics.GetNearestColor( insideLeftTopColor ) ),
        Color.FromArgb( ( int )( insideRightBottomColor.A * opacity ), graphics.GetNearestColor( insideRightBottomColor ) ), opacity );
    }

    public static void DrawThreeDimensionalBorder( Graphics graphics, Rectangle rectangle,
      Color leftTopColor, Color rightBottomColor, Color insideLeftTopColor, Color insideRightBottomColor, double opacity )
    {
      // The outer border uses the full rectangle.
      DrawSolidBorder( graphics, rectangle, leftTopColor, rightBottomColor, opacity );
      // The inner border is inset by one pixel on every side. For (0,0,10,5) it covers (1,1,8,3),
      // so it sits just inside the outer ring.
      DrawSolidBorder( graphics,
        new Rectangle( rectangle.Left + 1, rectangle.Top + 1, rectangle.Width - 2, rectangle.Height - 2 ),
        insideLeftTopColor, insideRightBottomColor, opacity );
    }

    #endregion

    #region DrawSolidColorBox

    /// <summary>
    /// Outlines the rectangle with a one-pixel pen. GDI+ DrawRectangle puts the right and bottom
    /// lines at X+Width and Y+Height, so the outline spans Width+1 by Height+1 pixels, unlike
    /// DrawSolidBorder.
    /// </summary>
    public static void DrawSolidColorBox( Color color, Graphics graphics, Rectangle rectangle )
    {
      // Passing Color.Empty or Color.Transparent draws nothing.
      if( ( color == Color.Empty ) || ( color == Color.Transparent ) )
        return;

      using( Pen pen = new Pen( color ) )
        graphics.DrawRectangle( pen, rectangle );
    }

    [SuppressMessage( "Microsoft.Usage", "CA2202:Do not dispose objects multiple times" )]
    public static void DrawSolidColorBox( Graphics graphics, Rectangle rectangle,
      Color color, double opacity )
    {
      // Alpha is scaled by opacity and RGB comes from the nearest device colour, as in
      // DrawSolidBorder.
      color = Color.FromArgb( ( int )( color.A * opacity ), graphics.GetNearestColor( color ) );
      if( ( color == Color.Empty ) || ( color == Color.Transparent ) )
        return;

      using( Pen pen = new Pen( color ) )
        graphics.DrawRectangle( pen, rectangle );
    }

    #endregion

    #region DrawSolidLines

    /// <summary>
    /// Both endpoints are included. Horizontal and vertical segments are filled as a
    /// one-pixel-thick rectangle rather than stroked, and point2 is expected to lie right of or
    /// below point1.
    /// </summary>
    public static void DrawSolidColorLines( Graphics graphics, Point point1, Point point2,
      Color color )
    {
      if( ( color == Color.Empty ) || ( color == Color.Transparent ) )
        return;

      if( ( point1.X == point2.X ) || ( point1.Y == point2.Y ) )
      {
        // For (2,5)-(7,5) this fills (2,5,6,1): six pixels including both ends. A vertical line
        // (3,1)-(3,4) fills (3,1,1,4).
        using( Brush brush = new SolidBrush( color ) )
          graphics.FillRectangle( brush, point1.X, point1.Y,
            point2.X - point1.X + 1, point2.Y - point1.Y + 1 );
      }
      else
      {
        // Only a segment that is neither horizontal nor vertical is stroked with a pen, which may
        // anti-alias depending on the Graphics settings.
        using( Pen pen = new Pen( color ) )
          graphics.DrawLine( pen, point1, point2 );
      }
    }

    [SuppressMessage( "Microsoft.Usage", "CA2202:Do not dispose objects multiple times" )]
    public static void DrawSolidColorLines( Graphics graphics, Point point1, Point point2,
      Color color, double opacity )
    {
      // Same alpha-scaling conversion as the other opacity overloads before the empty and
      // transparent check.
      color = Color.FromArgb( ( int )( color.A * opacity ), graphics.GetNearestColor( color ) );
      if( ( color == Color.Empty ) || ( color == Color.Transparent ) )
        return;

      if( ( point1.X == point2.X ) || ( point1.Y == point2.Y ) )
      {
        using( Brush brush = new SolidBrush( color ) )
          graphics.FillRectangle( brush, point1.X, point1.Y,
            point2.X - point1.X + 1, point2.Y - point1.Y + 1 );
      }
      else
      {
        using( Pen pen = new Pen( color ) )
          graphics.DrawLine( pen, point1, point2 );
      }
    }

    /// <summary>
    /// Draws a polyline through all points in order with a one-pixel pen; the inclusive
    /// filled-rectangle path of the two-point overloads is not used here.
    /// </summary>
    public static void DrawSolidColorLines( Graphics graphics, Point[] points, Color color )
    {
      if( ( color == Color.Empty ) || ( color == Color.Transparent ) )
        return;

      using( Pen pen = new Pen( color ) )
        graphics.DrawLines( pen, points );
    }

    [SuppressMessage( "Microsoft.Usage", "CA2202:Do not dispose objects multiple times" )]
    public static void DrawSolidColorLines( Graphics graphics, Point[] points, Color color,
      double opacity )
    {
      color = Color.FromArgb( ( int )( color.A * opacity ), graphics.GetNearestColor( color ) );
      if( ( color == Color.Empty ) || ( color == Color.Transparent ) )
        return;

      using( Pen pen = new Pen( color ) )
        graphics.DrawLines( pen, points );
    }

    #endregion

    #region DrawSolidColor

    /// <summary>
    /// Fills the rectangle interior; a zero or negative width or height draws nothing.
    /// </summary>
    public static void DrawSolidColor( Graphics graphics, Rectangle rectangle, Color color )
    {
      if( ( rectangle.Width <= 0 ) || ( rectangle.Height <= 0 ) ||
        ( color == Color.Empty ) || ( color == Color.Transparent ) )
        return;

      using( SolidBrush brush = new SolidBrush( color ) )
        graphics.FillRectangle( brush, rectangle );
    }

    /// <summary>
    /// bottomRight is exclusive: (0,0) and (10,5) fill a 10x5 area. The size and colour are checked
    /// before opacity is applied.
    /// </summary>
    public static void DrawSolidColor( Graphics graphics, Point topLeft, Point bottomRight,
      Color color, double opacity )
    {
      Rectangle rectangle = new Rectangle( topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y );
      if( ( rectangle.Width <= 0 ) || ( rectangle.Height <= 0 ) ||
        ( color == Color.Empty ) || ( color == Color.Transparent ) )
        return;

      // Opacity scales only alpha; RGB comes from the nearest device colour.
      color = Color.FromArgb( ( int )( color.A * opacity ), graphics.GetNearestColor( color ) );
      using( SolidBrush brush = new SolidBrush( color ) )
        graphics.FillRectangle( brush, rectangle );
    }

    [SuppressMessage( "Microsoft.Usage", "CA2202:Do not dispose objects multiple times" )]
    public static void DrawSolidColor( Graphics graphics, Rectangle rectangle,
      Color color, double opacity )
    {
      // The colour is checked before the opacity conversion, so only the incoming colour value
      // decides whether anything is drawn.
      if( ( rectangle.Width <= 0 ) || ( rectangle.Height <= 0 ) ||
        ( color == Color.Empty ) || ( color == Color.Transparent ) )
        return;

      color = Color.FromArgb( ( int )( color.A * opacity ), graphics.GetNearestColor( color ) );
      using( SolidBrush brush = new SolidBrush( color ) )
        graphics.FillRectangle( brush, rectangle );
    }

    #endregion

    #region DrawGradient

    #region DrawGradient (OFFSETS/COLORS)

    /// <summary>
    /// Fills the rectangle with a two-colour gradient in one of four directions, after scaling each
    /// colour's alpha by opacity (RGB unchanged). A style that matches none of the cases draws
    /// nothing.
    /// </summary>
    public static void DrawGradient( Graphics graphics, Rectangle rectangle,
      Color color1, Color color2, GradientStyle gradientStyle, double opacity )
    {
      int height = rectangle.Height;
      // Rectangles with no area are ignored, which also protects the gradient brushes below from
      // zero-size bounds.
      if( ( height < 1 ) || ( rectangle.Width < 1 ) )
        return;

      Color color1Opacity = Color.FromArgb( ( int )( color1.A * opacity ), color1.R, color1.G, color1.B );
      Color color2Opacity = Color.FromArgb( ( int )( color2.A * opacity ), color2.R, color2.G, color2.B );

      switch( gradientStyle )
      {
        case GradientStyle.Vertical:
        {
          // A single row cannot hold a gradient, so it gets the per-channel average of the two
          // colours. Opaque red and blue give (255,127,0,127).
          if( height == 1 )
          {
            using( Brush brush1 = new SolidBrush( MergeColors( new Color[] { color1Opacity, color2Opacity } ) ) )
            {
              Rectangle topBorderRectangle = new Rectangle( rectangle.Left, rectangle.Top, rectangle.Width, 1 );
              graphics.FillRectangle( brush1, topBorderRectangle );
            }
            return;
          }

          // The first row gets exactly color1 and the last row exactly color2; the gradient fills
          // only the rows between them.
          using( Brush brush1 = new SolidBrush( color1Opacity ) )
          {
            Rectangle topBorderRectangle = new Rectangle( rectangle.Left, rectangle.Top, rectangle.Width, 1 );
            graphics.FillRectangle( brush1, topBorderRectangle );
          }

          using( Brush brush2 = new SolidBrush( color2Opacity ) )
          {
            Rectangle bottomBorderRectangle = new Rectangle( rectangle.Left, rectangle.Bottom - 1, rectangle.Width, 1 );
            graphics.FillRectangle( brush2, bottomBorderRectangle );
          }

          // For height 10 at Y=0, the solid rows are 0 and 9 and the gradient covers rows 1 to 8.
          // A height of 2 leaves no interior, so the method returns after the two solid rows.
          Rectangle gradientRectangle = new Rectangle( rectangle.X, rectangle.Y + 1, rectangle.Width, height - 2 );
          if( ( gradientRectangle.Height < 1 ) || ( gradientRectangle.Width < 1 ) )
            return;

          // The brush spans the full rectangle even though it fills only the interior, so the
          // interior colours follow the whole color1-to-color2 range.
          using( LinearGradientBrush brush3 = new LinearGradientBrush( rectangle,
            color1Opacity, color2Opacity, LinearGradientMode.Vertical ) )
          {
            graphics.FillRectangle( brush3, gradientRectangle );
          }
        }
        break;

        case GradientStyle.Horizontal:
        {
          // Horizontal mirrors the vertical case with columns. The interior is two pixels
          // narrower, and the gradient and left color1 column are drawn only when that interior is
          // at least one pixel wide.
          Rectangle gradientRectangle = new Rectangle( rectangle.X + 1, rectangle.Y, rectangle.Width - 2, rectangle.Height );
          if( gradientRectangle.Width > 0 )
          {
            using( LinearGradientBrush brush3 = new LinearGradientBrush( rectangle,
              color1Opacity, color2Opacity, LinearGradientMode.Horizontal ) )
            {
              graphics.FillRectangle( brush3, gradientRectangle );
            }

            using( Brush brush1 = new SolidBrush( color1Opacity ) )
            {
              Rectangle leftBorderRectangle = new Rectangle( rectangle.Left, rectangle.Top, 1, rectangle.Height );
              graphics.FillRectangle( brush1, leftBorderRectangle );
            }
          }

          // The right column is always drawn, so a one-pixel-wide rectangle shows only color2.
          using( Brush brush2 = new SolidBrush( color2Opacity ) )
          {
            Rectangle rightBorderRectangle = new Rectangle( rectangle.Right - 1, rectangle.Top, 1, rectangle.Height );
            graphics.FillRectangle( brush2, rightBorderRectangle );
          }
        }
        break;

        case GradientStyle.DiagonalUp:
        {
          // Gradient axis runs from the top-left corner to the bottom-right corner, color1 to
          // color2.
          Point topLeft = rectangle.Location;
          Point bottomRight = new Point( rectangle.Right, rectangle.Bottom );
          using( LinearGradientBrush brush = new LinearGradientBrush( topLeft, bottomRight,
            color1Opacity, color2Opacity ) )
          {
            graphics.FillRectangle( brush, rectangle );
          }
        }
        break;

        case GradientStyle.DiagonalDown:
        {
          // Gradient axis runs from the top-right corner to the bottom-left corner, color1 to
          // color2.
          Point topRight = new Point( rectangle.Right, rectangle.Top );
          Point bottomLeft = new Point( rectangle.Left, rectangle.Bottom );
          using( LinearGradientBrush brush = new LinearGradientBrush( topRight, bottomLeft,
            color1Opacity, color2Opacity ) )
          {
            graphics.FillRectangle( brush, rectangle );
          }
        }
        break;
      }
    }

    /// <summary>
    /// offsets are fractions of the rectangle, and colors is indexed in parallel, so it needs at
    /// least as many entries as offsets. Consecutive pairs of stops are drawn as separate
    /// full-opacity bands through DrawGradient; an empty offsets array draws nothing.
    /// </summary>
    public static void DrawGradientMap( Graphics graphics, Rectangle rectangle,
      GradientStyle gradientStyle, double[] offsets, Color[] colors )
    {
      int count = offsets.Length;
      if( count == 0 )
        return;

      // A single stop cannot form a band, so a one-pixel line is drawn at its offset in its
      // colour. For the vertical style it is horizontal; otherwise it is vertical.
      if( count == 1 )
      {
        double offset = offsets[ 0 ];
        Color color = colors[ 0 ];
        if( gradientStyle == GradientStyle.Vertical )
        {
          // Example: Y=20, Height=100 and offset 0.25 put the line at y = 20 + 25 = 45.
          int y = ( int )( rectangle.Y + rectangle.Height * offset );
          DrawSolidColorLines( graphics, new Point[] { new Point( rectangle.Left, y ), new Point( rectangle.Right, y ) }, color );
          return;
        }

        int x = ( int )( rectangle.X + rectangle.Width * offset );
        DrawSolidColorLines( graphics, new Point[] { new Point( x, rectangle.Top ), new Point( x, rectangle.Bottom ) }, color );
        return;
      }

      // Example with Y=0, Height=100 and offsets {0, 0.5, 1}: the first band runs from y 0 to 50,
      // blending colors[0] to colors[1], and the second runs from 50 to 100, blending colors[1] to
      // colors[2].
      if( gradientStyle == GradientStyle.Vertical )
      {
        double offset1 = offsets[ 0 ];
        Color color1 = colors[ 0 ];
        int y1 = ( int )( rectangle.Y + rectangle.Height * offset1 );
        for( int i = 1; i < count; ++i )
        {
          Color SwappedColor1 = color1;
          double SwappedOffset2 = offsets[ i ];
          Color SwappedColor2 = colors[ i ];

          // Each band starts where the previous one ended, so band edges line up with no gap.
          int StartY = y1;
          int EndY = ( int )( rectangle.Bottom * SwappedOffset2 );
          Rectangle gradiantRectangle = Rectangle.FromLTRB( rectangle.Left, StartY,
            rectangle.Right, EndY );
          // Because DrawGradient draws exact end colours on the first and last rows, neighbouring
          // bands meet on the shared stop colour.
          DrawGradient( graphics, gradiantRectangle, SwappedColor1, SwappedColor2, gradientStyle, 1.0 );

          offset1 = SwappedOffset2;
          color1 = SwappedColor2;
          y1 = EndY;

          // Stops once a band end goes past the bottom; the remaining stops are skipped.
          if( y1 > rectangle.Bottom )
            return;
        }
      }
      else
      {
        // Horizontal counterpart of the loop above, stepping along x between Left and Right.
        double offset1 = offsets[ 0 ];
        Color color1 = colors[ 0 ];
        int x1 = ( int )( rectangle.X + rectangle.Width * offset1 );
        for( int i = 1; i < count; ++i )
        {
          Color SwappedColor1 = color1;
          double SwappedOffset2 = offsets[ i ];
          Color SwappedColor2 = colors[ i ];

          int StartX = x1;
          int EndX = ( int )( rectangle.Right * SwappedOffset2 );
          Rectangle gradiantRectangle = Rectangle.FromLTRB( StartX, rectangle.Top,
            EndX, rectangle.Bottom );
          DrawGradient( graphics, gradiantRectangle, SwappedColor1, SwappedColor2, gradientStyle, 1.0 );

          offset1 = SwappedOffset2;
          color1 = SwappedColor2;
          x1 = EndX;

          // Stops once a band end goes past the right edge.
          if( x1 > rectangle.Right )
            return;
        }
      }
    }

    #endregion

    #endregion

    #region CalculateGlyphWithAlign

    /// <summary>
    /// Returns a glyphSize box placed inside rectangle according to alignment. Example: rectangle
    /// (10,20,100,40), glyph 16x16 and MiddleCenter give top 20+12=32 and left 10+42=52. Integer
    /// division truncates odd leftovers, and a glyph larger than the rectangle gets a negative
    /// offset and overhangs it.
    /// </summary>
    public static Rectangle CalculateGlyphWithAlign( Rectangle rectangle, System.Drawing.Size glyphSize,
      ContentAlignment alignment )
    {
      int top = rectangle.Top;
      int left = rectangle.Left;
      // A value matching none of the cases keeps the TopLeft position.
      switch( alignment )
      {
        case ContentAlignment.TopLeft:
          break;

        case ContentAlignment.TopCenter:
          left += ( rectangle.Width - glyphSize.Width ) / 2;
          break;

        case ContentAlignment.TopRight:
          left = ( rectangle.Right - glyphSize.Width );
          break;

        case ContentAlignment.MiddleLeft:
          top += ( ( rectangle.Height - glyphSize.Height ) / 2 );
          break;

        case ContentAlignment.MiddleCenter:
          top += ( ( rectangle.Height - glyphSize.Height ) / 2 );
          left += ( ( rectangle.Width - glyphSize.Width ) / 2 );
          break;

        case ContentAlignment.BottomCenter:
          top = ( rectangle.Bottom - glyphSize.Height );
          left += ( ( rectangle.Width - glyphSize.Width ) / 2 );
          break;

        case ContentAlignment.BottomLeft:
          top = ( rectangle.Bottom - glyphSize.Height );
          break;

        case ContentAlignment.BottomRight:
          top = ( rectangle.Bottom - glyphSize.Height );
          left = ( rectangle.Right - glyphSize.Width );
          break;

        case ContentAlignment.MiddleRight:
          top += ( ( rectangle.Height - glyphSize.Height ) / 2 );
          left = ( rectangle.Right - glyphSize.Width );
          break;
      }
      return new Rectangle( left, top, glyphSize.Width, glyphSize.Height );
    }

    #endregion

    #region DrawImage

    /// <summary>
    /// Draws the image at its natural size when the Align style is used, without keeping the aspect
    /// ratio when stretching. A null image draws nothing.
    /// </summary>
    public static void DrawImage( Graphics graphics, Rectangle rectangle,
      Image backGroundImage, ContentAlignment backGroundImageAlignment,
      ImageStyle backGroundImageStyle, bool enabled, double opacity )
    {
      if( backGroundImage == null )
        return;

      DrawImage( graphics, rectangle, backGroundImage,
        backGroundImageAlignment, backGroundImageStyle,
        enabled, opacity, false, backGroundImage.Size );
    }

    public static void DrawImage( Graphics graphics, Rectangle rectangle,
      Image backGroundImage, ContentAlignment backGroundImageAlignment,
      ImageStyle backGroundImageStyle, bool enabled, double opacity,
      bool preserveImageAspectRatio, System.Drawing.Size paintSize )
    {
      if( backGroundImage == null )
        return;

      // Stretch maps the whole image into rectangle; preserveImageAspectRatio is used only on this
      // path.
      if( backGroundImageStyle == ImageStyle.Stretch )
      {
        DrawStretchImage( graphics, new Rectangle( 0, 0, backGroundImage.Width, backGroundImage.Height ), rectangle, backGroundImage, enabled, opacity, preserveImageAspectRatio );
        return;
      }

      // Tile repeats the whole image across rectangle, starting at its top-left corner.
      if( backGroundImageStyle == ImageStyle.Tile )
      {
        DrawTileImage( graphics, new Rectangle( 0, 0, backGroundImage.Width, backGroundImage.Height ), rectangle, backGroundImage, enabled, opacity );
        return;
      }

      // Align places the image at paintSize using the alignment. A style matching none of these
      // three draws nothing.
      if( backGroundImageStyle == ImageStyle.Align )
      {
        DrawTrueImage( graphics, rectangle, backGroundImage, backGroundImageAlignment, enabled, opacity, paintSize );
        return;
      }
    }

    /// <summary>
    /// Scales imageSize by the smaller of the two ratios, so the result fits availableSize and
    /// keeps the image's proportions. Example: available 200x100 and image 50x50 give ratios 4 and
    /// 2, so the height ratio wins and the result is 100x100.
    /// </summary>
    internal static System.Drawing.Size GetAspectRatioSize( System.Drawing.Size availableSize, System.Drawing.Size imageSize )
    {
      double widthSourceSize = availableSize.Width;
      double heightSourceSize = availableSize.Height;
      double widthSize = imageSize.Width;
      double heightSize = imageSize.Height;
      double widthRatio = widthSourceSize / widthSize;
      double heightRatio = heightSourceSize / heightSize;
      double resizeWidth, resizeHeight;
      if( widthRatio < heightRatio )
      {
        // Resize will be according to width
        resizeWidth = widthSize * widthRatio;
        resizeHeight = heightSize * widthRatio;

        // Convert.ToInt32 rounds to the nearest integer, with halves going to even, rather than
        // truncating. A zero image dimension yields an infinite or NaN ratio, which
        // Convert.ToInt32 rejects with an OverflowException.
        return new System.Drawing.Size( Convert.ToInt32( resizeWidth ), Convert.ToInt32( resizeHeight ) );
      }

      // Resize will be according to height
      resizeWidth = widthSize * heightRatio;
      resizeHeight = heightSize * heightRatio;

      return new System.Drawing.Size( Convert.ToInt32( resizeWidth ), Convert.ToInt32( resizeHeight ) );
    }

    /// <summary>
    /// Draws the image at its own size, aligned within rectangle.
    /// </summary>
    public static void DrawTrueImage( Graphics graphics, Rectangle rectangle,
      Image skinImage, ContentAlignment alignment, bool enabled, double opacity )
    {
      if( skinImage == null )
        return;

      DrawTrueImage( graphics, rectangle, skinImage, alignment, enabled, opacity, skinImage.Size );
    }

    public static void DrawTrueImage( Graphics graphics, Rectangle rectangle,
      Image skinImage, ContentAlignment alignment, bool enabled, double opacity, System.Drawing.Size paintSize )
    {
      if( skinImage == null )
        return;

      // Same placement arithmetic as CalculateGlyphWithAlign but with paintSize, so a scaled image
      // can be centred or pinned to an edge.
      int left = rectangle.Left;
      int top = rectangle.Top;
      switch( alignment )
      {
        case ContentAlignment.TopLeft:
          break;

        case ContentAlignment.TopCenter:
          left += ( rectangle.Width - paintSize.Width ) / 2;
          break;

        case ContentAlignment.TopRight:
          left = ( rectangle.Right - paintSize.Width );
          break;

        case ContentAlignment.MiddleLeft:
          top += ( ( rectangle.Height - paintSize.Height ) / 2 );
          break;

        case ContentAlignment.MiddleCenter:
          top += ( ( rectangle.Height - paintSize.Height ) / 2 );
          left += ( ( rectangle.Width - paintSize.Width ) / 2 );
          break;

        case ContentAlignment.BottomCenter:
          top = ( rectangle.Bottom - paintSize.Height );
          left += ( ( rectangle.Width - paintSize.Width ) / 2 );
          break;

        case ContentAlignment.BottomLeft:
          top = ( rectangle.Bottom - paintSize.Height );
          break;

        case ContentAlignment.BottomRight:
          top = ( rectangle.Bottom - paintSize.Height );
          left = ( rectangle.Right - paintSize.Width );
          break;

        case ContentAlignment.MiddleRight:
          top += ( ( rectangle.Height - paintSize.Height ) / 2 );
          left = ( rectangle.Right - paintSize.Width );
          break;
      }

      // Stretches the entire image into the computed box. Passing false for aspect preservation
      // ends the chain, since DrawStretchImage would otherwise call back here.
      DrawStretchImage( graphics, new Rectangle( 0, 0, skinImage.Width, skinImage.Height ), new Rectangle( left, top, paintSize.Width, paintSize.Height ), skinImage, enabled, opacity, false );
    }

    /// <summary>
    /// Renders the sourceBounds part of the image into a temporary bitmap and applies opacity or
    /// the disabled look there. It then tiles that bitmap across destBounds with a texture brush,
    /// so the colour work happens once rather than per tile.
    /// </summary>
    public static void DrawTileImage( Graphics graphics, Rectangle sourceBounds,
      Rectangle destBounds, Image bitmap, bool enabled, double opacity )
    {
      using( Image image = new Bitmap( sourceBounds.Width, sourceBounds.Height ) )
      {
        using( Graphics imageGraphics = Graphics.FromImage( image ) )
        {
          // With full opacity and enabled, the source region is copied unchanged.
          if( ( opacity == 1.0 ) & enabled )
          {
            imageGraphics.DrawImage( bitmap,
              new Rectangle( 0, 0, sourceBounds.Width, sourceBounds.Height ),
              sourceBounds.Left, sourceBounds.Top, sourceBounds.Width,
              sourceBounds.Height, GraphicsUnit.Pixel );
          }
          else
          {
            if( enabled )
            {
              // Identity colour matrix except that alpha is multiplied by opacity; at 0.5 an
              // opaque pixel becomes alpha 127.5 before GDI+ stores it.
              ColorMatrix matrix = new ColorMatrix( new float[][] {
                new float[] { 1, 0, 0, 0, 0 }, new float[] { 0, 1, 0, 0, 0 },
                new float[] { 0, 0, 1, 0, 0 }, new float[] {0, 0, 0, (float)opacity, 0},
                new float[] { 0, 0, 0, 0, 1 } } );

              using( ImageAttributes attribute = new ImageAttributes() )
              {
                attribute.SetColorMatrix( matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap );
                imageGraphics.DrawImage( bitmap,
                  new Rectangle( 0, 0, sourceBounds.Width, sourceBounds.Height ),
                  sourceBounds.Left, sourceBounds.Top, sourceBounds.Width,
                  sourceBounds.Height, GraphicsUnit.Pixel, attribute );
              }
            }
            else
            {
              // Disabled images go through the grayscale matrix, with alpha also scaled when
              // opacity is below one.
              ImageAttributes attribute = GetDisabledImageAttributes( ( float )opacity );
              imageGraphics.DrawImage( bitmap,
                new Rectangle( 0, 0, sourceBounds.Width, sourceBounds.Height ),
                sourceBounds.Left, sourceBounds.Top, sourceBounds.Width,
                sourceBounds.Height, GraphicsUnit.Pixel, attribute );
              if( opacity != 1.0 )
                attribute.Dispose();
            }
          }
        }

        using( TextureBrush textureBrush = new TextureBrush( image ) )
        {
          // A texture brush tiles from the world origin, so shifting the origin to destBounds'
          // top-left makes the first tile start at that corner. The reverse translation then
          // restores the caller's transform.
          graphics.TranslateTransform( destBounds.Left, destBounds.Top );
          graphics.FillRectangle( textureBrush, 0, 0, destBounds.Width, destBounds.Height );
          graphics.TranslateTransform( -destBounds.Left, -destBounds.Top );
        }
      }
    }

    /// <summary>
    /// Stretches the whole image into destBounds.
    /// </summary>
    public static void DrawStretchImage( Graphics graphics, Rectangle destBounds,
      Image image, bool enabled, double opacity )
    {
      if( image == null )
        return;

      DrawStretchImage( graphics, new Rectangle( 0, 0, image.Width, image.Height ),
        destBounds, image, enabled, 1.0, false );
    }

    public static void DrawStretchImage( Graphics graphics, Rectangle sourceBounds,
      Rectangle destBounds, Image image, bool enabled, double opacity )
    {
      DrawStretchImage( graphics, sourceBounds, destBounds, image, enabled, 1.0, false );
    }

    /// <summary>
    /// Core image drawer. It copies sourceBounds of the image into destBounds, either scaled to fit
    /// with its aspect ratio kept and centred, or stretched to the exact bounds, and it applies
    /// opacity and the disabled look.
    /// </summary>
    public static void DrawStretchImage( Graphics graphics, Rectangle sourceBounds,
      Rectangle destBounds, Image image, bool enabled, double opacity, bool preserveImageAspectRatio )
    {
      // Returns when the image is null, when the source has neither width nor height, or when the
      // destination has no height.
      if( ( image == null )
        || ( sourceBounds.Width <= 0 && sourceBounds.Height <= 0 )
        || ( destBounds.Height <= 0 ) )
        return;

      // A one-pixel-wide destination with the same height as the source is filled through the
      // tiling path instead of being scaled.
      if( ( destBounds.Width == 1 ) && ( sourceBounds.Height == destBounds.Height ) )
      {
        DrawTileImage( graphics, sourceBounds, destBounds, image, enabled, opacity );
        return;
      }

      // The fitted size is centred in destBounds through DrawTrueImage. For a 200x100 destination
      // and a 50x50 image it is drawn at 100x100, starting at x = 50.
      if( preserveImageAspectRatio == true )
      {
        System.Drawing.Size aspectRatioSize = GetAspectRatioSize( destBounds.Size, image.Size );

        DrawTrueImage( graphics, destBounds, image,
          ContentAlignment.MiddleCenter, enabled, opacity, aspectRatioSize );
      }
      else
      {
        if( opacity == 1.0 )
        {
          // Interpolation and pixel offset are switched for this draw only, giving hard-edged
          // scaling, and the finally block puts the caller's settings back.
          InterpolationMode mode = graphics.InterpolationMode;
          PixelOffsetMode offsetMode = graphics.PixelOffsetMode;
          graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
          graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
          try
          {
            if( enabled )
            {
              graphics.DrawImage( image, destBounds, sourceBounds, GraphicsUnit.Pixel );
            }
            else
            {
              // The ImageAttributes returned by GetDisabledImageAttributes is a new object per
              // call, so it is disposed here.
              using( ImageAttributes attribute = GetDisabledImageAttributes() )
              {
                // DrawImage with three points maps the source to a parallelogram given by
                // upper-left, upper-right and lower-left; these three points make it the plain
                // destination rectangle.
                Point[] points = new Point[ 3 ];
                points[ 0 ] = destBounds.Location;
                points[ 1 ] = new Point( destBounds.Right, destBounds.Top );
                points[ 2 ] = new Point( destBounds.Left, destBounds.Bottom );

                graphics.DrawImage( image, points, sourceBounds, GraphicsUnit.Pixel, attribute );
              }
            }
          }
          finally
          {
            graphics.InterpolationMode = mode;
            graphics.PixelOffsetMode = offsetMode;
          }
        }
        else
        {
          ColorMatrix matrix = null;
          // Enabled drawing starts from empty attributes and gets an alpha-scaling matrix below.
          // Disabled drawing gets grayscale attributes with alpha already scaled by opacity.
          ImageAttributes attributes = ( enabled ) ? new ImageAttributes() : GetDisabledImageAttributes( ( float )opacity );

          try
          {
            if( enabled )
            {
              matrix = new ColorMatrix( new float[][] {
                new float[] { 1, 0, 0, 0, 0 }, new float[] { 0, 1, 0, 0, 0 },
                new float[] { 0, 0, 1, 0, 0 }, new float[] {0, 0, 0, (float)opacity, 0},
                new float[] { 0, 0, 0, 0, 1 } } );
              attributes.SetColorMatrix( matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap );
            }

            // Either way the attributes object is created in this method and is disposed in the
            // finally block.
            graphics.DrawImage( image, destBounds, sourceBounds.Left, sourceBounds.Top, sourceBounds.Width,
              sourceBounds.Height, GraphicsUnit.Pixel, attributes );
          }
          finally
          {
            ( ( IDisposable )attributes ).Dispose();
          }
        }
      }
    }

    #endregion DrawImage

    #region CrossProduct

    /// <summary>
    /// Computes the ordinary matrix product a x b. An m x n matrix times an n x p matrix gives m x
    /// p; for example, a 1x5 row vector times a 5x5 matrix gives a 1x5 row. a must have at least as
    /// many columns as b has rows, or indexing a goes out of range.
    /// </summary>
    public static float[,] CrossProduct( float[,] a, float[,] b )
    {
      int aRowCount = a.GetLength( 0 );
      int bColumnCount = b.GetLength( 1 );
      int bRowCount = b.GetLength( 0 );

      float[,] result = new float[ aRowCount, bColumnCount ];
      for( int row = 0; row < aRowCount; ++row )
      {
        for( int column = 0; column < bColumnCount; ++column )
        {
          // Each cell is reset before it accumulates the dot product of row "row" of a and column
          // "column" of b.
          result[ row, column ] = 0.0f;
          for( int index = 0; index < bRowCount; ++index )
          {
            result[ row, column ] += ( a[ row, index ] * b[ index, column ] );
          }
        }
      }
      return result;
    }

    #endregion

    #region GetHighlightTextColor

    /// <summary>
    /// The standard Control back colour maps to the system light-light colour; any other colour is
    /// lightened through ControlPaint.LightLight.
    /// </summary>
    public static Color GetHighlightTextColor( Color backColor )
    {
      if( backColor == SystemColors.Control )
        return SystemColors.ControlLightLight;

      return ControlPaint.LightLight( backColor );
    }

    #endregion

    #region GetButtonShadowColor

    /// <summary>
    /// The standard Control back colour maps to the system dark colour; any other colour is
    /// darkened through ControlPaint.Dark.
    /// </summary>
    public static Color GetButtonShadowColor( Color backColor )
    {
      if( backColor == SystemColors.Control )
        return SystemColors.ControlDark;

      return ControlPaint.Dark( backColor );
    }

    #endregion

    #region GetDisabledColor

    /// <summary>
    /// Converts a colour to its disabled gray by multiplying the normalized row [R,G,B,A,1] by the
    /// same matrix used for disabled images. Each output channel is 0.2125R + 0.2577G + 0.0361B +
    /// 0.38, and alpha passes through unchanged.
    /// </summary>
    public static Color GetDisabledColor( Color baseColor )
    {
      float[,] intensityMatrix = new float[ 5, 5 ] {
        { 0.2125f, 0.2125f, 0.2125f, 0f, 0f },
        { 0.2577f, 0.2577f, 0.2577f, 0f, 0f },
        { 0.0361f, 0.0361f, 0.0361f, 0f, 0f },
        { 0,       0,       0,       1f, 0f },
        { 0.38f,   0.38f,   0.38f,   0f, 1f } };

      float[,] colorMatrix = new float[ 1, 5 ] {
        { baseColor.R / 255F, baseColor.G / 255F, baseColor.B / 255F,
          baseColor.A / 255F, 1.0F } };

      // Example: white gives 0.8863 per channel, so 226 after scaling, while black gives only the
      // 0.38 term, so 96. Since 0.8863 is below 1, no channel can exceed 255.
      float[,] resultMatrix = CrossProduct( colorMatrix, intensityMatrix );

      // The result row is ordered R, G, B, A, so alpha is read from index 3 and the channels from
      // indices 0 to 2; the casts truncate.
      return Color.FromArgb( ( int )( resultMatrix[ 0, 3 ] * 255 ),
        ( int )( resultMatrix[ 0, 0 ] * 255 ), ( int )( resultMatrix[ 0, 1 ] * 255 ),
        ( int )( resultMatrix[ 0, 2 ] * 255 ) );
    }

    //http://msdn2.microsoft.com/en-us/library/system.drawing.imaging.colormatrix.colormatrix(VS.80).aspx
    private static ColorMatrix DisabledColorMatrix = new ColorMatrix( new float[][] {
      new float[] { 0.2125f, 0.2125f, 0.2125f, 0, 0 },
      new float[] { 0.2577f, 0.2577f, 0.2577f, 0, 0 },
      new float[] { 0.0361f, 0.0361f, 0.0361f, 0, 0 },
      new float[] { 0, 0, 0, 1, 0},
      new float[] { 0.38f, 0.38f, 0.38f, 0, 1} } );

    /// <summary>
    /// Returns an ImageAttribute object used to draw images as greyscale.
    /// </summary>
    [SuppressMessage( "Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed" )]
    public static ImageAttributes GetDisabledImageAttributes()
    {
      // Returns a new object on every call; the caller owns it and must dispose it.
      ImageAttributes disabledImageAttributes = new ImageAttributes();
      disabledImageAttributes.ClearColorKey();
      disabledImageAttributes.SetColorMatrix( DisabledColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap );
      return disabledImageAttributes;
    }

    public static ImageAttributes GetDisabledImageAttributes( float opacity )
    {
      // At full opacity the shared static matrix is used. Otherwise an equivalent matrix is built
      // with the alpha diagonal set to opacity.
      if( opacity == 1.0f )
        return GetDisabledImageAttributes();

      ColorMatrix matrix = new ColorMatrix( new float[][] {
        new float[] { 0.2125f, 0.2125f, 0.2125f, 0, 0 },
        new float[] { 0.2577f, 0.2577f, 0.2577f, 0, 0 },
        new float[] { 0.0361f, 0.0361f, 0.0361f, 0, 0 },
        new float[] {0, 0, 0, (float)opacity, 0},
        new float[] { 0.38f, 0.38f, 0.38f, 0, 1} } );

      ImageAttributes disabledImageAttributes = new ImageAttributes();
      disabledImageAttributes.ClearColorKey();
      disabledImageAttributes.SetColorMatrix( matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap );
      return disabledImageAttributes;
    }

    #endregion

    #region DrawString

    #region DrawStringAsGlyph

    /// <summary>
    /// Draws text, typically a symbol character, centred in the rectangle at a pixel size tied to
    /// the rectangle. Example: a 20x30 rectangle with coverRatio 0.8 gives min(16, 24) = 16 pixels.
    /// </summary>
    public static void DrawStringAsGlyph( Graphics graphics, Rectangle rectangle,
      string fontName, float coverRatio, string text, Color foreColor, Color backColor, bool enabled, double opacity )
    {
      // Rectangles of two pixels or less on either side are skipped, which leaves room for the
      // one-pixel offset used in the disabled look.
      if( ( rectangle.Width <= 2 ) || ( rectangle.Height <= 2 ) )
        return;

      int fontSize = ( int )Math.Round( Math.Max( 0.1f,
        Math.Min( ( rectangle.Width * coverRatio ), ( rectangle.Height * coverRatio ) ) ) );

      using( Font SwappedFont = new Font( fontName, fontSize, GraphicsUnit.Pixel ) )
      {
        using( StringFormat format = new StringFormat() )
        {
          format.Alignment = StringAlignment.Center;
          format.LineAlignment = StringAlignment.Center;
          // FitBlackBox lets glyph parts extend past the layout rectangle instead of being
          // clipped, and no trimming is applied.
          format.FormatFlags = StringFormatFlags.FitBlackBox;
          format.Trimming = StringTrimming.None;
          if( enabled == true )
          {
            using( Brush brush = new SolidBrush( foreColor ) )
            {
              graphics.DrawString( text, SwappedFont, brush, rectangle, format );
            }
          }
          else
          {
            // Disabled text is embossed: it is drawn first in the highlight colour one pixel down
            // and right, and then in the shadow colour at the original spot on top. rectangle is a
            // struct parameter, so these offsets never reach the caller.
            rectangle.Offset( 1, 1 );
            using( SolidBrush brush = new SolidBrush( GetHighlightTextColor( backColor ) ) )
            {
              graphics.DrawString( text, SwappedFont, brush, rectangle, format );

              rectangle.Offset( -1, -1 );
              brush.Color = GetButtonShadowColor( backColor );
              graphics.DrawString( text, SwappedFont, brush, rectangle, format );
            }
          }
        }
      }
    }

    /// <summary>
    /// Same sizing and drawing as DrawStringAsGlyph, except that the font is obtained from
    /// PrivateFontManager.CreateFont.
    /// </summary>
    public static void DrawStringAsGlyphWithPrivateFontManager( Graphics graphics, Rectangle rectangle,
      string fontName, float coverRatio, string text, Color foreColor, Color backColor, bool enabled, double opacity )
    {
      if( ( rectangle.Width <= 2 ) || ( rectangle.Height <= 2 ) )
        return;

      int fontSize = ( int )Math.Round( Math.Max( 0.1f,
        Math.Min( ( rectangle.Width * coverRatio ), ( rectangle.Height * coverRatio ) ) ) );

      using( Font SwappedFont = PrivateFontManager.CreateFont( fontName, fontSize, GraphicsUnit.Pixel ) )
      {
        using( StringFormat format = new StringFormat() )
        {
          format.Alignment = StringAlignment.Center;
          format.LineAlignment = StringAlignment.Center;
          format.FormatFlags = StringFormatFlags.FitBlackBox;
          format.Trimming = StringTrimming.None;
          if( enabled == true )
          {
            using( Brush brush = new SolidBrush( foreColor ) )
            {
              graphics.DrawString( text, SwappedFont, brush, rectangle, format );
            }
          }
          else
          {
            rectangle.Offset( 1, 1 );
            using( SolidBrush brush = new SolidBrush( GetHighlightTextColor( backColor ) ) )
            {
              graphics.DrawString( text, SwappedFont, brush, rectangle, format );

              rectangle.Offset( -1, -1 );
              brush.Color = GetButtonShadowColor( backColor );
              graphics.DrawString( text, SwappedFont, brush, rectangle, format );
            }
          }
        }
      }
    }

    private static void DrawStringAsGlyph( Graphics graphics, Rectangle rectangle,
      Font font, float coverRatio, string text, Color foreColor, bool enabled, double opacity )
    {
      using( StringFormat format = new StringFormat() )
      {
        format.Alignment = StringAlignment.Center;
        format.LineAlignment = StringAlignment.Center;
        format.FormatFlags = StringFormatFlags.FitBlackBox;
        format.Trimming = StringTrimming.None;
        if( enabled == false )
        {
          // The disabled colour comes from the grayscale formula in GetDisabledColor; white text,
          // for example, becomes 226,226,226.
          foreColor = GetDisabledColor( foreColor );
          using( Brush brush = new SolidBrush( foreColor ) )
          {
            graphics.DrawString( text, font, brush, rectangle, format );
          }
        }
      }
    }

    #endregion

    /// <summary>
    /// A private copy of the generic default format. The two-argument DrawString and MeasureString
    /// both write alignment into this single shared instance.
    /// </summary>
    private static readonly StringFormat GenericDefaultStringFormat = ( StringFormat )StringFormat.GenericDefault.Clone();
    /// <summary>
    /// The alignment chosen below is written into the passed StringFormat object itself, so the
    /// caller's format keeps these settings after the call.
    /// </summary>
    public static void DrawString( Graphics graphics, Rectangle rectangle,
      string text, Font font, Color foreColor, Color backColor, bool enabled,
      ContentAlignment contentAlignment, StringFormat baseStringFormat )
    {
      StringFormat format = baseStringFormat;

      // Each ContentAlignment value maps to a horizontal setting (Near, Center or Far) and a
      // vertical setting. A value matching no case leaves the format's existing alignment in
      // place.
      switch( contentAlignment )
      {
        case ContentAlignment.BottomCenter:
          format.Alignment = StringAlignment.Center;
          format.LineAlignment = StringAlignment.Far;
          break;
        case ContentAlignment.TopCenter:
          format.Alignment = StringAlignment.Center;
          format.LineAlignment = StringAlignment.Near;
          break;
        case ContentAlignment.MiddleCenter:
          format.Alignment = StringAlignment.Center;
          format.LineAlignment = StringAlignment.Center;
          break;
        case ContentAlignment.BottomLeft:
          format.Alignment = StringAlignment.Near;
          format.LineAlignment = StringAlignment.Far;
          break;
        case ContentAlignment.TopLeft:
          format.Alignment = StringAlignment.Near;
          format.LineAlignment = StringAlignment.Near;
          break;
        case ContentAlignment.MiddleLeft:
          format.Alignment = StringAlignment.Near;
          format.LineAlignment = StringAlignment.Center;
          break;
        case ContentAlignment.BottomRight:
          format.Alignment = StringAlignment.Far;
          format.LineAlignment = StringAlignment.Far;
          break;
        case ContentAlignment.TopRight:
          format.Alignment = StringAlignment.Far;
          format.LineAlignment = StringAlignment.Near;
          break;
        case ContentAlignment.MiddleRight:
          format.Alignment = StringAlignment.Far;
          format.LineAlignment = StringAlignment.Center;
          break;
      }

      if( enabled == true )
      {
        using( Brush brush = new SolidBrush( foreColor ) )
        {
          graphics.DrawString( text, font, brush, rectangle, format );
        }
      }
      else
      {
        // Embossed disabled text, as in DrawStringAsGlyph: highlight offset by (1,1), then shadow
        // at the original position. The offset applies only to the local copy of rectangle.
        rectangle.Offset( 1, 1 );
        using( SolidBrush brush = new SolidBrush( GetHighlightTextColor( backColor ) ) )
        {
          graphics.DrawString( text, font, brush, rectangle, format );

          rectangle.Offset( -1, -1 );
          brush.Color = GetButtonShadowColor( backColor );
          graphics.DrawString( text, font, brush, rectangle, format );
        }
      }

    }

    /// <summary>
    /// Uses the shared generic default format, which the overload above then modifies in place.
    /// </summary>
    public static void DrawString( Graphics graphics, Rectangle rectangle,
      string text, Font font, Color foreColor, Color backColor, bool enabled,
      ContentAlignment contentAlignment )
    {
      DrawString( graphics, rectangle, text, font, foreColor, backColor,
        enabled, contentAlignment, GenericDefaultStringFormat );
    }

    /// <summary>
    /// Return the rectangle where the measured text is placed
    /// </summary>
    public static Rectangle MeasureString( Graphics graphics, Rectangle rectangle,
      string text, Font font, ContentAlignment contentAlignment )
    {
      // The same shared format instance used by DrawString is measured with and then has its
      // alignment overwritten below.
      StringFormat format = GenericDefaultStringFormat;
      // The text is measured wrapped to the rectangle width, so long text yields a taller size
      // rather than a wider one.
      SizeF measureString = graphics.MeasureString( text, font, rectangle.Width, format );
      float leftString = rectangle.Left;
      float topString = rectangle.Top;

      // Positions the measured box inside rectangle by alignment. Example: rectangle (0,0,100,40),
      // measured 60x20 and MiddleCenter give (20,10,60,20). Any other value leaves the box at the
      // top-left.
      switch( contentAlignment )
      {
        case ContentAlignment.BottomCenter:
          format.Alignment = StringAlignment.Center;
          format.LineAlignment = StringAlignment.Far;
          topString = rectangle.Bottom - measureString.Height;
          leftString += ( rectangle.Width - measureString.Width ) / 2F;
          break;
        case ContentAlignment.TopCenter:
          format.Alignment = StringAlignment.Center;
          format.LineAlignment = StringAlignment.Near;
          leftString += ( rectangle.Width - measureString.Width ) / 2F;
          break;
        case ContentAlignment.MiddleCenter:
          format.Alignment = StringAlignment.Center;
          format.LineAlignment = StringAlignment.Center;
          topString += ( rectangle.Height - measureString.Height ) / 2F;
          leftString += ( rectangle.Width - measureString.Width ) / 2F;
          break;
        case ContentAlignment.BottomLeft:
          format.Alignment = StringAlignment.Near;
          format.LineAlignment = StringAlignment.Far;
          topString = rectangle.Bottom - measureString.Height;
          break;
        case ContentAlignment.TopLeft:
          format.Alignment = StringAlignment.Near;
          format.LineAlignment = StringAlignment.Near;
          break;
        case ContentAlignment.MiddleLeft:
          format.Alignment = StringAlignment.Near;
          format.LineAlignment = StringAlignment.Center;
          topString += ( rectangle.Height - measureString.Height ) / 2F;
          break;
        case ContentAlignment.BottomRight:
          format.Alignment = StringAlignment.Far;
          format.LineAlignment = StringAlignment.Far;
          topString = rectangle.Bottom - measureString.Height;
          leftString = rectangle.Right - measureString.Width;
          break;
        case ContentAlignment.TopRight:
          format.Alignment = StringAlignment.Far;
          format.LineAlignment = StringAlignment.Near;
          leftString = rectangle.Right - measureString.Width;
          break;
        case ContentAlignment.MiddleRight:
          format.Alignment = StringAlignment.Far;
          format.LineAlignment = StringAlignment.Center;
          topString += ( rectangle.Height - measureString.Height ) / 2F;
          leftString = rectangle.Right - measureString.Width;
          break;
      }

      // The casts truncate, so fractional measurements round toward zero in both position and
      // size.
      return new Rectangle( ( int )leftString, ( int )topString,
        ( int )measureString.Width, ( int )measureString.Height );
    }

    #endregion

    #region MergeColors

    /// <summary>
    /// Averages each ARGB channel over all colours, with integer division truncating. Opaque red
    /// and opaque blue give (255,127,0,127). An empty array makes count zero, and the integer
    /// division then throws DivideByZeroException.
    /// </summary>
    public static Color MergeColors( Color[] colors )
    {
      int count = colors.Length;
      int a = 0;
      int r = 0;
      int g = 0;
      int b = 0;
      for( int i = 0; i < count; ++i )
      {
        Color currentColor = colors[ i ];
        a += currentColor.A;
        r += currentColor.R;
        g += currentColor.G;
        b += currentColor.B;
      }
      a /= count;
      r /= count;
      g /= count;
      b /= count;
      return Color.FromArgb( a, r, g, b );
    }

    #endregion

    #endregion

    #endregion

    #region Private Fields

    /// <summary>
    /// Cached GDI pattern brush handle for the move frame; it is zero until WindowMoveFrameBrush
    /// first creates it, and it is shared by all callers.
    /// </summary>
    private static IntPtr _windowMoveFrameBrush = IntPtr.Zero;
    /// <summary>
    /// Lock object that serializes the lazy creation of _windowMoveFrameBrush.
    /// </summary>
    private static Object _windowMoveFrameBrushMonitor = new Object();

    #endregion Private Fields

  }
}
