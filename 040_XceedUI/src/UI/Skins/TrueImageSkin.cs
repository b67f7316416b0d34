/*
 * Paints the skin bitmap with DrawTool.DrawTrueImage inside the target rectangle, placed by the
 * alignment fixed at construction, at the given opacity.
 */
using System.Drawing;
using Xceed.Utils.Drawing;

namespace Xceed.UI.Skins
{
  internal class TrueImageSkin : BitmapSkin
  {
    private ContentAlignment m_alignment;

    internal TrueImageSkin( Bitmap bitmap, ContentAlignment alignment )
      : base( bitmap )
    {
      m_alignment = alignment;
    }

    public override void Paint( Graphics graphics, Rectangle rectangle, double opacity )
    {
      DrawTool.DrawTrueImage( graphics, rectangle, this.SkinBitmap, m_alignment, true, opacity );
    }
	}
} //namespace Xceed.UI.Skins
