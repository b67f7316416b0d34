/*
 * Chooses whether a color gradient runs horizontally or vertically.
 */
namespace Xceed.UI
{
  public enum GradientMode
  {
    Horizontal,
    Vertical
  }
}
