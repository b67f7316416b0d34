/*
 * Internal contract for a list that hands out its items through GetEnumerable.
 */
using System.Collections;

namespace Xceed.DockingWindows.Layout
{
  internal interface IDynamicList
  {
    IEnumerable GetEnumerable();
  }
}
