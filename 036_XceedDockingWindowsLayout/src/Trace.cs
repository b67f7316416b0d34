/*
 * Empty internal Trace class; the alias keeps System.Diagnostics.Trace reachable.
 */
using SystemTrace = System.Diagnostics.Trace;

namespace Xceed.DockingWindows.Layout
{
  internal class  Trace
  {
    #region Constructor

    public Trace()
    {

    }

    #endregion
  }
}
