/*
 * Refuses recovery of a CPI record whose status from cGetChartDeleteStatus is 3, showing a
 * critical message and returning false; any other status returns true.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    static class cCheckRecoverStatusCPI
    {
        public static bool Execute(long recordID)
        {
            if (cGetChartDeleteStatus.Execute(recordID) == 3)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "This Chart has been deleted as a result of a chart modification and cannot be recovered");
                return false;
            }
            return true;
        }

    }
}
