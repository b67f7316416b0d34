/*
 * DockedWindow variant whose ContainsVisibleToolWindows always returns true, so any check on it
 * treats it as holding visible tool windows.
 */
namespace Xceed.DockingWindows
{
  internal class MovingDockedWindow : DockedWindow
  {
    public MovingDockedWindow( DockLayoutManager dockManager )
      : base( dockManager )
    {
    }

    public override bool ContainsVisibleToolWindows()
    {
      return true;
    }
  }
}
