// Stand-in (stubs/Xceed): the skins ImageSkinBuilder (040) builds from a theme's resources and the repository lacks:
// a stretched image (its margins kept unscaled), a stretched or tiled image with a glyph centred on it, and a solid
// fill with borders. They follow the repository's TileImageSkin/BitmapSkin. Called members only.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Xceed.UI.Skins
{
  /// <summary>A bitmap stretched over the rectangle; its margin strips keep their size (nine-slice).</summary>
  internal class StretchImageSkin : BitmapSkin
  {
    internal StretchImageSkin( Bitmap skinBitmap, Margins margins )
      : base( skinBitmap )
    {
      m_margins = margins;
    }

    protected Margins SizingMargins
    {
      get { return m_margins; }
    }

    public override void Paint( Graphics graphics, Rectangle rectangle, double opacity )
    {
      if( this.SkinBitmap == null || rectangle.Width <= 0 || rectangle.Height <= 0 )
        return;

      StretchImageSkin.DrawNineSlice( graphics, this.SkinBitmap, m_margins, rectangle, opacity );
    }

    internal static void DrawNineSlice( Graphics graphics, Bitmap bitmap, Margins margins, Rectangle target, double opacity )
    {
      int l = Math.Min( margins.Left, target.Width / 2 ), r = Math.Min( margins.Right, target.Width / 2 );
      int t = Math.Min( margins.Top, target.Height / 2 ), b = Math.Min( margins.Bottom, target.Height / 2 );
      int w = bitmap.Width, h = bitmap.Height;

      int[] sx = { 0, margins.Left, w - margins.Right, w };
      int[] sy = { 0, margins.Top, h - margins.Bottom, h };
      int[] dx = { target.Left, target.Left + l, target.Right - r, target.Right };
      int[] dy = { target.Top, target.Top + t, target.Bottom - b, target.Bottom };

      using( ImageAttributes attributes = StretchImageSkin.CreateAttributes( opacity ) )
      {
        for( int i = 0; i < 3; i++ )
        {
          for( int j = 0; j < 3; j++ )
          {
            Rectangle source = Rectangle.FromLTRB( sx[ i ], sy[ j ], sx[ i + 1 ], sy[ j + 1 ] );
            Rectangle destination = Rectangle.FromLTRB( dx[ i ], dy[ j ], dx[ i + 1 ], dy[ j + 1 ] );
            if( source.Width <= 0 || source.Height <= 0 || destination.Width <= 0 || destination.Height <= 0 )
              continue;
            graphics.DrawImage( bitmap, destination, source.X, source.Y, source.Width, source.Height, GraphicsUnit.Pixel, attributes );
          }
        }
      }
    }

    internal static ImageAttributes CreateAttributes( double opacity )
    {
      ImageAttributes attributes = new ImageAttributes();
      if( opacity < 1d )
      {
        ColorMatrix matrix = new ColorMatrix();
        matrix.Matrix33 = (float)Math.Max( 0d, opacity );
        attributes.SetColorMatrix( matrix );
      }
      return attributes;
    }

    internal static void DrawGlyph( Graphics graphics, Bitmap glyph, Rectangle rectangle, bool stretch, double opacity )
    {
      if( glyph == null )
        return;

      Rectangle destination = stretch
        ? rectangle
        : new Rectangle( rectangle.Left + ( rectangle.Width - glyph.Width ) / 2, rectangle.Top + ( rectangle.Height - glyph.Height ) / 2, glyph.Width, glyph.Height );

      using( ImageAttributes attributes = StretchImageSkin.CreateAttributes( opacity ) )
        graphics.DrawImage( glyph, destination, 0, 0, glyph.Width, glyph.Height, GraphicsUnit.Pixel, attributes );
    }

    public override void RotateFlip( RotateFlipType rotateFlipType )
    {
      base.RotateFlip( rotateFlipType );
      m_margins.RotateFlip( rotateFlipType );
    }

    private Margins m_margins;
  }

  /// <summary>A stretched image with a glyph drawn at its own size in the middle.</summary>
  internal class StretchImageGlyphSkin : StretchImageSkin
  {
    internal StretchImageGlyphSkin( Bitmap skinBitmap, Margins margins, Bitmap glyph )
      : base( skinBitmap, margins )
    {
      m_glyph = glyph;
    }

    public override void Paint( Graphics graphics, Rectangle rectangle, double opacity )
    {
      base.Paint( graphics, rectangle, opacity );
      StretchImageSkin.DrawGlyph( graphics, m_glyph, rectangle, false, opacity );
    }

    public override void Dispose()
    {
      if( m_glyph != null )
      {
        m_glyph.Dispose();
        m_glyph = null;
      }
      base.Dispose();
    }

    private Bitmap m_glyph;
  }

  /// <summary>A stretched image with a glyph stretched over the inside (the rectangle less the margins).</summary>
  internal class StretchImageStretchGlyphSkin : StretchImageSkin
  {
    internal StretchImageStretchGlyphSkin( Bitmap skinBitmap, Margins margins, Bitmap glyph )
      : base( skinBitmap, margins )
    {
      m_glyph = glyph;
    }

    public override void Paint( Graphics graphics, Rectangle rectangle, double opacity )
    {
      base.Paint( graphics, rectangle, opacity );
      StretchImageSkin.DrawGlyph( graphics, m_glyph, this.SizingMargins.RemoveFrom( rectangle ), true, opacity );
    }

    public override void Dispose()
    {
      if( m_glyph != null )
      {
        m_glyph.Dispose();
        m_glyph = null;
      }
      base.Dispose();
    }

    private Bitmap m_glyph;
  }

  /// <summary>A tiled image with a glyph drawn at its own size in the middle.</summary>
  internal class TileImageGlyphSkin : TileImageSkin
  {
    internal TileImageGlyphSkin( Bitmap skinBitmap, Bitmap glyph, Margins margins )
      : base( skinBitmap, margins )
    {
      m_glyph = glyph;
    }

    public override void Paint( Graphics graphics, Rectangle rectangle, double opacity )
    {
      base.Paint( graphics, rectangle, opacity );
      StretchImageSkin.DrawGlyph( graphics, m_glyph, rectangle, false, opacity );
    }

    public override void Dispose()
    {
      if( m_glyph != null )
      {
        m_glyph.Dispose();
        m_glyph = null;
      }
      base.Dispose();
    }

    private Bitmap m_glyph;
  }

  /// <summary>A solid fill with one-pixel borders on the chosen sides.</summary>
  internal class SolidSkin : Skin
  {
    internal SolidSkin( Color borderColor, Color fillColor, Borders borders )
    {
      m_borderColor = borderColor;
      m_fillColor = fillColor;
      m_borders = borders;
    }

    public override void Paint( Graphics graphics, Rectangle rectangle, double opacity )
    {
      if( rectangle.Width <= 0 || rectangle.Height <= 0 )
        return;

      int alpha = (int)( 255 * Math.Max( 0d, Math.Min( 1d, opacity ) ) );

      using( Brush brush = new SolidBrush( Color.FromArgb( alpha * m_fillColor.A / 255, m_fillColor ) ) )
        graphics.FillRectangle( brush, rectangle );

      using( Pen pen = new Pen( Color.FromArgb( alpha * m_borderColor.A / 255, m_borderColor ) ) )
      {
        int right = rectangle.Right - 1, bottom = rectangle.Bottom - 1;
        if( ( m_borders & Borders.Left ) != 0 ) graphics.DrawLine( pen, rectangle.Left, rectangle.Top, rectangle.Left, bottom );
        if( ( m_borders & Borders.Right ) != 0 ) graphics.DrawLine( pen, right, rectangle.Top, right, bottom );
        if( ( m_borders & Borders.Top ) != 0 ) graphics.DrawLine( pen, rectangle.Left, rectangle.Top, right, rectangle.Top );
        if( ( m_borders & Borders.Bottom ) != 0 ) graphics.DrawLine( pen, rectangle.Left, bottom, right, bottom );
      }
    }

    /// <summary>A quarter turn moves each border to the next side; a flip swaps left and right.</summary>
    public override void RotateFlip( RotateFlipType rotateFlipType )
    {
      int turns = (int)rotateFlipType & 3;
      for( int i = 0; i < turns; i++ )
      {
        Borders turned = Borders.None;
        if( ( m_borders & Borders.Left ) != 0 ) turned |= Borders.Top;
        if( ( m_borders & Borders.Top ) != 0 ) turned |= Borders.Right;
        if( ( m_borders & Borders.Right ) != 0 ) turned |= Borders.Bottom;
        if( ( m_borders & Borders.Bottom ) != 0 ) turned |= Borders.Left;
        m_borders = turned;
      }

      if( ( (int)rotateFlipType & 4 ) != 0 )
        this.SwapEdge( SwapEdgeType.Horizontal );
    }

    public override void SwapEdge( SwapEdgeType swapEdges )
    {
      bool horizontal = ( swapEdges == SwapEdgeType.Horizontal || swapEdges == SwapEdgeType.Both );
      bool vertical = ( swapEdges == SwapEdgeType.Vertical || swapEdges == SwapEdgeType.Both );

      if( horizontal && ( ( m_borders & Borders.Left ) != 0 ) != ( ( m_borders & Borders.Right ) != 0 ) )
        m_borders ^= Borders.Left | Borders.Right;
      if( vertical && ( ( m_borders & Borders.Top ) != 0 ) != ( ( m_borders & Borders.Bottom ) != 0 ) )
        m_borders ^= Borders.Top | Borders.Bottom;
    }

    public override void SwapEdge( SwapEdgeType swapEdges, Margins usedMargins )
    {
      this.SwapEdge( swapEdges );
    }

    public override void Dispose()
    {
    }

    private Color m_borderColor;
    private Color m_fillColor;
    private Borders m_borders;
  }
}
