/*
 * Scroll moves: jump to either end, or step by a large or small amount.
 */
namespace Xceed.Grid.Controls
{
  internal enum ScrollType
  {
    First,
    Last,
    LargeIncrement,
    LargeDecrement,
    SmallIncrement,
    SmallDecrement
  }
}
