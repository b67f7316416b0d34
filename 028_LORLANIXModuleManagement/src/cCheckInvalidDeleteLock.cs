/*
 * Treats a record as delete-locked only when its IsDelete value is 3; a missing row reads as 0 and
 * gives false.
 */
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement;

internal static class cCheckInvalidDeleteLock
{
  public static bool Execute(long recordID)
  {
    if (cGetVisitDeleteStatus.Execute(recordID) == 3)
      return true;
    return false;
  }
}
