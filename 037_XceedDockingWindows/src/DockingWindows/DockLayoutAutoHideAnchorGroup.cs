/*
 * A layout group with a set orientation that always reports itself as not fixed size, whatever its
 * parent or children.
 */
using System.Windows.Forms;

namespace Xceed.DockingWindows
{
  internal class DockLayoutAutoHideAnchorGroup : DockLayoutGroup
  {
    public DockLayoutAutoHideAnchorGroup( DockLayoutManager dockLayoutManager, Orientation orientation )
      : base( dockLayoutManager, orientation )
    {
    }

    public override bool IsFixedSize()
    {
      return false;
    }
  }
}
