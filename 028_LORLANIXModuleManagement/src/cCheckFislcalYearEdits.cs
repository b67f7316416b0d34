/*
 * A fiscal-year edit check that returns false for every module passed in.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  internal static class cCheckFislcalYearEdits
  {
    public static bool Execute(IModule module)
    {
      return false;
    }
  }
}
