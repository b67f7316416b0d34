/*
 * A skin whose every member, construction included, does nothing: painting it leaves the target
 * area untouched and there is nothing to release.
 */
using System.Drawing;

namespace Xceed.UI.Skins
{
  class EmptySkin : Skin
  {
    public EmptySkin()
    {
    }

    #region Skin Members

    override public void Dispose()
    {
    }

    override public void Paint( Graphics graphics, Rectangle rectangle, double opacity )
    {
    }

    override public void RotateFlip( RotateFlipType rotateFlipType )
    {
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
