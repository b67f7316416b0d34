/*
 * Paints a bitmap as a nine-part frame: sizing margins mark fixed corners and edge strips, and the
 * middle is drawn into whatever area remains of the target rectangle. Constructors can run
 * VerifyBitmapSize, which enlarges a small middle region by painting the skin into a larger bitmap
 * through a temporary, non-verifying instance. RotateFlip changes the bitmap and the margins with
 * the same type so they stay in step. SwapEdge rebuilds the bitmap with opposite margin strips
 * exchanged, and its two compound types run two simple swaps one after the other.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Xceed.Utils.Drawing;

namespace Xceed.UI.Skins
{
	internal class TileImageSkin : BitmapSkin
	{
    /// <summary>
    /// Distances from each bitmap edge that bound the corners and edge strips; the rest of the
    /// bitmap is the middle region.
    /// </summary>
    private Margins m_sizingMargins = Margins.Empty;
    
		internal TileImageSkin( Bitmap skinBitmap, Margins skinMargins, bool verifyBitmap ) : base( skinBitmap )
		{
      m_sizingMargins = skinMargins;

      if( verifyBitmap ) 
        this.VerifyBitmapSize();
    }

    /// <summary>
    /// The margins stay Margins.Empty here, so VerifyBitmapSize treats the whole bitmap as the
    /// middle region.
    /// </summary>
    internal TileImageSkin(Bitmap skinBitmap, bool verifyBitmap)
      : base(skinBitmap)
    {
      if (verifyBitmap) 
        this.VerifyBitmapSize();
    }

    internal TileImageSkin(Bitmap skinBitmap, Margins skinMargins)
      : this(skinBitmap, skinMargins, true)
    {
    }

    internal TileImageSkin(Bitmap skinBitmap)
      : this(skinBitmap, true)
    {
    }

    public override void Paint( Graphics graphics, Rectangle rectangle, double opacity )
    {
      // Nothing is drawn when there is no bitmap or when the target has no area.
      if (this.SkinBitmap == null)
        return;

      if (rectangle.Height <= 0 || rectangle.Width <= 0)
        return;

      // The container makes the clip and translation below temporary; EndContainer in the finally
      // block restores the caller's state even if a draw throws.
      GraphicsContainer graphicsContainer = graphics.BeginContainer();

      try
      {
        // Clipping to the target keeps strips whose computed size exceeds the rectangle from
        // painting outside it.
        graphics.SetClip(rectangle, CombineMode.Intersect);
        // After this translation all target coordinates are relative to the rectangle's top-left
        // corner, so (0,0) is the frame's corner.
        graphics.TranslateTransform((float)rectangle.X, (float)rectangle.Y);

        // Despite their names, these four rectangles are corner positions in the translated target
        // space; each is passed as the second rectangle, while the first is the matching corner
        // inside the bitmap.
        Rectangle topLeftRectSource = new Rectangle(0, 0, m_sizingMargins.Left, m_sizingMargins.Top); //tile
        Rectangle bottomLeftRectSource = new Rectangle(0, rectangle.Height - m_sizingMargins.Bottom, m_sizingMargins.Left, m_sizingMargins.Bottom); //tile
        Rectangle topRightRectSource = new Rectangle(rectangle.Width - m_sizingMargins.Right, 0, m_sizingMargins.Right, m_sizingMargins.Top); //tile
        Rectangle bottomRightRectSource = new Rectangle(rectangle.Width - m_sizingMargins.Right, rectangle.Height - m_sizingMargins.Bottom, m_sizingMargins.Right, m_sizingMargins.Bottom); //tile

        // Size.IsEmpty is true only when both width and height are zero, so a corner is still
        // drawn when only one of its margins is nonzero.
        if (!topLeftRectSource.Size.IsEmpty)
          DrawTool.DrawStretchImage(graphics, new Rectangle(0, 0, m_sizingMargins.Left, m_sizingMargins.Top), topLeftRectSource, this.SkinBitmap, true, opacity); //top left

        // Edge strips keep their margin thickness and take the remaining length: for a 100x40
        // target with all margins 3, the left strip lands at (0,3,3,34).
        if (m_sizingMargins.Left != 0)
          DrawTool.DrawStretchImage(graphics, new Rectangle(0, m_sizingMargins.Top, m_sizingMargins.Left, this.SkinBitmap.Height - m_sizingMargins.Top - m_sizingMargins.Bottom), new Rectangle(0, m_sizingMargins.Top, m_sizingMargins.Left, rectangle.Height - m_sizingMargins.Top - m_sizingMargins.Bottom), this.SkinBitmap, true, opacity); //left

        if (!bottomLeftRectSource.Size.IsEmpty)
          DrawTool.DrawStretchImage(graphics, new Rectangle(0, this.SkinBitmap.Height - m_sizingMargins.Bottom, m_sizingMargins.Left, m_sizingMargins.Bottom), bottomLeftRectSource, this.SkinBitmap, true, opacity); //bottom left

        if (m_sizingMargins.Top != 0)
          DrawTool.DrawStretchImage(graphics, new Rectangle(m_sizingMargins.Left, 0, this.SkinBitmap.Width - m_sizingMargins.Left - m_sizingMargins.Right, m_sizingMargins.Top), new Rectangle(m_sizingMargins.Left, 0, rectangle.Width - m_sizingMargins.Left - m_sizingMargins.Right, m_sizingMargins.Top), this.SkinBitmap, true, opacity); //top

        // Same example: the middle target is (3,3,94,34); with a 30x20 bitmap it comes from the
        // bitmap region (3,3,24,14).
        Rectangle destinationRectangle = new Rectangle(m_sizingMargins.Left, m_sizingMargins.Top, rectangle.Width - m_sizingMargins.Left - m_sizingMargins.Right, rectangle.Height - m_sizingMargins.Top - m_sizingMargins.Bottom); //center

        //Check if the skin is blank (1x1 pixel skin) if so simply fill the rectangle with skinBitmap color
        if (this.SkinBitmap.Width == m_sizingMargins.Left + m_sizingMargins.Right + 1 &&
          this.SkinBitmap.Height == m_sizingMargins.Top + m_sizingMargins.Bottom + 1)
        {
          // A middle region of exactly one pixel means the bitmap is its margins plus one: with
          // margins of 4 and a 9x9 bitmap, pixel (4,4) gives the solid fill color.
          SolidBrush brush = new SolidBrush(this.SkinBitmap.GetPixel(m_sizingMargins.Left, m_sizingMargins.Top));
          try
          {
            graphics.FillRectangle(brush, destinationRectangle);
          }
          finally
          {
            brush.Dispose();
          }
        }
        else
        {
          // The general case draws the bitmap's whole middle region, between all four margins,
          // into the middle target.
          DrawTool.DrawStretchImage(graphics, new Rectangle(m_sizingMargins.Left, m_sizingMargins.Top, this.SkinBitmap.Width - m_sizingMargins.Left - m_sizingMargins.Right, this.SkinBitmap.Height - m_sizingMargins.Bottom - m_sizingMargins.Top), destinationRectangle, this.SkinBitmap, true, opacity);
        }

        // The bottom and right strips are placed from the far edges of the target, using the
        // translated rectangle's width and height.
        if (m_sizingMargins.Bottom != 0)
          DrawTool.DrawStretchImage(graphics, new Rectangle(m_sizingMargins.Left, this.SkinBitmap.Height - m_sizingMargins.Bottom, this.SkinBitmap.Width - m_sizingMargins.Left - m_sizingMargins.Right, m_sizingMargins.Bottom), new Rectangle(m_sizingMargins.Left, rectangle.Height - m_sizingMargins.Bottom, rectangle.Width - m_sizingMargins.Left - m_sizingMargins.Right, m_sizingMargins.Bottom), this.SkinBitmap, true, opacity); //bottom

        if (!topRightRectSource.Size.IsEmpty)
          DrawTool.DrawStretchImage(graphics, new Rectangle(this.SkinBitmap.Width - m_sizingMargins.Right, 0, m_sizingMargins.Right, m_sizingMargins.Top), topRightRectSource, this.SkinBitmap, true, opacity); //top Right

        if (m_sizingMargins.Right != 0)
          DrawTool.DrawStretchImage(graphics, new Rectangle(this.SkinBitmap.Width - m_sizingMargins.Right, m_sizingMargins.Top, m_sizingMargins.Right, this.SkinBitmap.Height - m_sizingMargins.Top - m_sizingMargins.Bottom), new Rectangle(rectangle.Width - m_sizingMargins.Right, m_sizingMargins.Top, m_sizingMargins.Right, rectangle.Height - m_sizingMargins.Top - m_sizingMargins.Bottom), this.SkinBitmap, true, opacity); //Right

        if (!bottomRightRectSource.Size.IsEmpty)
          DrawTool.DrawStretchImage(graphics, new Rectangle(this.SkinBitmap.Width - m_sizingMargins.Right, this.SkinBitmap.Height - m_sizingMargins.Bottom, m_sizingMargins.Right, m_sizingMargins.Bottom), bottomRightRectSource, this.SkinBitmap, true, opacity); //bottom Right
      }
      finally
      {
        graphics.EndContainer(graphicsContainer);
      }
    }

    public override void RotateFlip( RotateFlipType rotateFlipType )
    {
      // The bitmap is changed in place; the margins receive the same rotate/flip type so both keep
      // describing the same picture.
      this.SkinBitmap.RotateFlip( rotateFlipType );
      m_sizingMargins.RotateFlip( rotateFlipType );
    }

		public override void SwapEdge( SwapEdgeType swapEdgeType )
		{
      // Swaps using the stored margins.
      this.SwapEdge( swapEdgeType, m_sizingMargins );
		}

    public override void SwapEdge( SwapEdgeType swapEdgeType, Margins usedMargin )
    {
      // The result starts as a new bitmap of the same size; it replaces SkinBitmap only after all
      // strips are drawn.
      Bitmap resultBitmap = new Bitmap( this.SkinBitmap.Size.Width, this.SkinBitmap.Size.Height );
      Rectangle swapRectangle = Rectangle.Empty;
      Rectangle bottomOrRightRectangle = Rectangle.Empty;

      switch( swapEdgeType )
      {
        // Vertical exchanges the full-width top and bottom strips, corners included; Horizontal
        // exchanges the full-height left and right strips.
        case SwapEdgeType.Vertical:
          swapRectangle = new Rectangle( 0, 0, this.SkinBitmap.Width, usedMargin.Top );
          bottomOrRightRectangle = new Rectangle( 0, this.SkinBitmap.Height - usedMargin.Bottom, this.SkinBitmap.Width, usedMargin.Bottom );
          break;
        case SwapEdgeType.Horizontal:
          swapRectangle = new Rectangle( 0, 0, usedMargin.Left, this.SkinBitmap.Height );
          bottomOrRightRectangle = new Rectangle( this.SkinBitmap.Width - usedMargin.Right, 0, usedMargin.Right, this.SkinBitmap.Height );
          break;
        // Compound types make two calls through the one-argument overload, so they use the stored
        // margins rather than usedMargin.
        case SwapEdgeType.LongVerticalSmallHorizontal:
          //Long directional edge-swapped  
          this.SwapEdge( SwapEdgeType.SmallHorizontal );
          this.SwapEdge( SwapEdgeType.Vertical );
          return;
        case SwapEdgeType.LongHorizontalSmallVertical:
          //Long directional edge-swapped  
          this.SwapEdge( SwapEdgeType.Horizontal );
					this.SwapEdge( SwapEdgeType.SmallVertical );
					return;
        // The Small types exchange only the edge strips between the corners, leaving all four
        // corners in place.
        case SwapEdgeType.SmallHorizontal:
          swapRectangle = new Rectangle( 0, usedMargin.Top, usedMargin.Left, this.SkinBitmap.Height - usedMargin.Bottom - usedMargin.Top );
          bottomOrRightRectangle = new Rectangle( this.SkinBitmap.Width - usedMargin.Right, usedMargin.Top, usedMargin.Right, this.SkinBitmap.Height - usedMargin.Bottom - usedMargin.Top );
          break;
        case SwapEdgeType.SmallVertical:
          swapRectangle = new Rectangle( usedMargin.Left, 0, this.SkinBitmap.Width - usedMargin.Right - usedMargin.Left, usedMargin.Top );
          bottomOrRightRectangle = new Rectangle( usedMargin.Left, this.SkinBitmap.Height - usedMargin.Bottom, this.SkinBitmap.Width - usedMargin.Right - usedMargin.Left, usedMargin.Bottom );
          break;
      }

      Graphics gSkin = Graphics.FromImage( resultBitmap );
      // dx and dy adjust the bottom or right destination when the two strips differ in size.
      // Example: left margin 3, right margin 5 gives dx = 2.
      int dx = bottomOrRightRectangle.Width - swapRectangle.Width;
      int dy = bottomOrRightRectangle.Height - swapRectangle.Height;
      // Each strip keeps its own size and is pinned to the opposite outer edge: Vertical on a
      // 20-high bitmap with top 3 and bottom 5 draws the top strip at y 17 height 3 and the bottom
      // strip at y 0 height 5.
      Rectangle destBottomOrRight = new Rectangle( bottomOrRightRectangle.X + dx, bottomOrRightRectangle.Y + dy, swapRectangle.Width, swapRectangle.Height );
      Rectangle destSwap = new Rectangle( swapRectangle.X, swapRectangle.Y, bottomOrRightRectangle.Width, bottomOrRightRectangle.Height );

      // Copying the whole original first keeps the middle and any unswapped areas; the two strips
      // are then drawn over it.
      gSkin.DrawImage( this.SkinBitmap, new Rectangle( new Point( 0, 0 ), this.SkinBitmap.Size ) );
      gSkin.DrawImage( this.SkinBitmap.Clone( swapRectangle, this.SkinBitmap.PixelFormat ), destBottomOrRight );
      gSkin.DrawImage( this.SkinBitmap.Clone( bottomOrRightRectangle, this.SkinBitmap.PixelFormat ), destSwap );
      // SkinBitmap is replaced by the rebuilt bitmap; the stored margins are left as they were.
      this.SkinBitmap = resultBitmap;
      gSkin.Dispose();
		}

    // When using a skin that is smaller than 20x20 pixels, create a tile of
    // 20x20 pixels at least, to avoid weird painting behavior on the edges.
    internal void VerifyBitmapSize()
    {
      if( this.SkinBitmap != null )
      {
        // The middle region is what remains of the bitmap after subtracting both opposite margins.
        int repeatedWidth = 
          this.SkinBitmap.Width - m_sizingMargins.Left - m_sizingMargins.Right;
        int repeatedHeight = 
          this.SkinBitmap.Height - m_sizingMargins.Top - m_sizingMargins.Bottom;

        // A one-pixel middle is skipped because Paint fills it as a solid color; enlargement
        // happens only when both dimensions exceed 1 and at least one is under 20.
        if( ( repeatedWidth > 1 ) && ( repeatedHeight > 1 ) )
        {
          if( ( repeatedWidth < 20 ) || ( repeatedHeight < 20 ) )
          {
            // Integer division gives the repeat count, raised to 1 when the side is already 20 or
            // more: margins of 2 on a 14x30 bitmap give width 10 so fitWidth 2, height 26 so
            // fitHeight 1, and a 24x30 result.
            int fitWidth = 20 / repeatedWidth;
            int fitHeight = 20 / repeatedHeight;

            if( fitWidth < 1 )
              fitWidth = 1;

            if( fitHeight < 1 )
              fitHeight = 1;

            Bitmap nbp = new Bitmap( m_sizingMargins.Left + m_sizingMargins.Right + ( repeatedWidth * fitWidth ), m_sizingMargins.Top + m_sizingMargins.Bottom + ( repeatedHeight * fitHeight ) );

            try
            {
              Graphics g = Graphics.FromImage( nbp );
              // The temporary skin is built with verification off so that creating it does not
              // enter VerifyBitmapSize again; it paints the current bitmap at full opacity across
              // the whole new bitmap.
              TileImageSkin tis = new TileImageSkin( this.SkinBitmap, m_sizingMargins, false );
              tis.Paint( g, new Rectangle( 0, 0, nbp.Width, nbp.Height ), 1 );
              // The old bitmap is released before the field takes the enlarged one.
              this.SkinBitmap.Dispose();
              this.SkinBitmap = nbp;
            }
            catch
            {
              // If painting fails, the new bitmap is released and the exception rethrown.
              nbp.Dispose();
              throw;
            }
          }
        }
      }
    }
  }
}
