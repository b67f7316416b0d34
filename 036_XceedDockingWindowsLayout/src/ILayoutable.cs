/*
 * A layout participant writes its min-max sizes under constraints and exposes Area settings and
 * AreaResults.
 */
namespace Xceed.DockingWindows.Layout
{
  public interface ILayoutable
  {
    void GetMinMax( MinMax minmax, MinMax constraints, LayoutableCollection parentList, object context );

    Area Area
    {
      get;
    }

    AreaResults Results
    {
      get;
    }
  }
}
