/*
 * Flag enums whose third member combines the other two: 1 | 2 = 3.
 */
using System;

namespace Xceed.Grid.Editors
{
  [Flags]
  public enum DisplayStyle
  {
    Text = 1,
    Image = 2,
    TextAndImage = 3
  }

  [Flags]
  public enum Signs
  {
    Negative = 1,
    Positive = 2,
    Both = 3
  }
}
