/*
 * Internal counterpart of the public Xceed.UI.ImageStyle, with the same three members in the same
 * order.
 */
namespace Xceed.Utils.Drawing
{
  internal enum ImageStyle
  {
    Stretch,
    Tile,
    Align
  }
}
