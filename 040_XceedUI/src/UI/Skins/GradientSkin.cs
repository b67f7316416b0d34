/*
 * Stores two colors and a gradient style and, on Paint, hands them with the opacity to
 * DrawTool.DrawGradient; the flip, edge-swap and dispose members do nothing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Xceed.Utils.Drawing;

namespace Xceed.UI.Skins
{
  class GradientSkin : Skin
  {
    private Color m_color1 = Color.Empty;
    private Color m_color2 = Color.Empty;
    /// <summary>
    /// DiagonalUp stays in effect only for the first two constructors; the third replaces it.
    /// </summary>
    private GradientStyle m_gradientStyle = GradientStyle.DiagonalUp;

    internal GradientSkin( Color gradientColor )
    {
      m_color1 = gradientColor;
      // The second color keeps the RGB of the first with alpha 0: an opaque blue (255,0,0,255)
      // pairs with (0,0,0,255), so the gradient runs from the color to fully transparent.
      m_color2 = Color.FromArgb( 0, gradientColor );
    }

    internal GradientSkin( Color gradientColor1, Color gradientColor2 )
    {
      m_color1 = gradientColor1;
      m_color2 = gradientColor2;
    }

    internal GradientSkin( Color gradientColor1, Color gradientColor2, GradientStyle style )
    {
      m_color1 = gradientColor1;
      m_color2 = gradientColor2;
      m_gradientStyle = style;
    }

    #region Skin Members

    override public void Dispose()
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

    override public void Paint( Graphics graphics, Rectangle rectangle, double opacity )
    {
      DrawTool.DrawGradient( graphics, rectangle, m_color1, m_color2, m_gradientStyle, opacity );
    }

    #endregion
  }
}
