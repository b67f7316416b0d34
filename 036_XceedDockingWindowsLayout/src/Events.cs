/*
 * Delegate types for min-max results, min-max queries, layout passes, layout results and layout
 * restarts; each takes a sender and its own event-args class.
 */
namespace Xceed.DockingWindows.Layout
{
  public delegate void MinMaxResultsEventHandler( object sender, MinMaxResultsEventArgs eventArgs );
  internal delegate void GetMinMaxEventHandler( object sender, GetMinMaxEventArgs eventArgs );
  internal delegate void LayoutEventHandler( object sender, LayoutEventArgs eventArgs );
  public delegate void LayoutResultsEventHandler( object sender, LayoutResultsEventArgs eventArgs );
  public delegate void RestartLayoutEventHandler( object sender, RestartLayoutEventArgs eventArgs );
}
