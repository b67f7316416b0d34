/*
 * Wraps one Bitmap as a skin whose only working operations are flipping that bitmap in place and
 * releasing it; painting and both edge swaps do nothing.
 */
using System.Drawing;
using Xceed.UI.Skins;

namespace Xceed.UI.Skins
{
  class BitmapSkin : Skin
  {
    private Bitmap m_skinBitmap;

    public BitmapSkin( Bitmap skinBitmap )
    {
      m_skinBitmap = skinBitmap;
    }

    public Bitmap SkinBitmap
    {
      get
      {
        return m_skinBitmap;
      }

      // Assigning a new bitmap does not dispose the one it replaces.
      set
      {
        m_skinBitmap = value;
      }
    }

    #region Skin Members

    /// <summary>
    /// Disposing also clears the field, so a second call skips the block, while a later RotateFlip
    /// fails with a NullReferenceException.
    /// </summary>
    override public void Dispose()
    {
      if( m_skinBitmap != null )
      {
        m_skinBitmap.Dispose();
        m_skinBitmap  = null;
      }
    }

    override public void Paint( Graphics graphics, Rectangle rectangle, double opacity )
    {
    }

    override public void RotateFlip( RotateFlipType rotateFlipType )
    {
      m_skinBitmap.RotateFlip( rotateFlipType );
    }

    override public void SwapEdge( SwapEdgeType swapEdgeType )
    {
    }

    override public void SwapEdge( SwapEdgeType swapEdgeType, Margins usedMargins )
    {
    }

    #endregion
  }
}
