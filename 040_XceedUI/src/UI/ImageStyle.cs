/*
 * Chooses how a background image fills an area: stretched, tiled or aligned.
 */
namespace Xceed.UI
{
  public enum ImageStyle
  {
    Stretch,
    Tile,
    Align
  }
}
