/*
 * Flag values pick parts of a rectangle: Location is X|Y, Size is Width|Height, All is all four;
 * two internal enums name an axis and a stacking direction.
 */
namespace Xceed.DockingWindows.Layout
{
  [System.Flags]
  public enum RectangleFlags
  {
    None = 0,
    X = 1,
    Y = 2,
    Width = 4,
    Height = 8,
    Location = 3,
    Size = 12,
    All = 15
  }

  internal enum AxisEnum
  {
    X = 0,
    Y = 1
  }

  internal enum ElementsLayouting
  {
    Vertical = 0,
    Horizontal = 1
  }
}
