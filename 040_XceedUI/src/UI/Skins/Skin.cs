/*
 * Base contract for skins: paint into a rectangle at an opacity, rotate or flip, swap edges with
 * optional margins, and release resources.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Xceed.Utils.Drawing;
using Xceed.Utils.Win32;

namespace Xceed.UI.Skins
{
	internal abstract class Skin
  {
    public abstract void Paint( Graphics graphics, Rectangle rectangle, double opacity );
    public abstract void RotateFlip( RotateFlipType rotateFlipType );
    public abstract void SwapEdge( SwapEdgeType swapEdges );
    public abstract void SwapEdge( SwapEdgeType swapEdges, Margins usedMargins );

    /// <summary>
    /// The default ignores both colors and forwards to the opacity-only Paint, so only subclasses
    /// that override it use foreColor or backColor.
    /// </summary>
    public virtual void Paint( Graphics graphics, Rectangle rectangle, Color foreColor, Color backColor, double opacity )
    {
      this.Paint( graphics, rectangle, opacity);
    }

    public abstract void Dispose();
  } // internal abstract class Skin
}
