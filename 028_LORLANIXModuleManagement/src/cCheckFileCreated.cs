/*
 * Returns true only when the record's file-create lookup code starts with Y; an empty status,
 * including a missing row, gives false.
 */
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement;

internal static class cCheckFileCreated
{
    public static bool Execute(long recordID)
    {
        if (cGetVisitFileCreateStatus.Execute(recordID) == "Y")
            return true;
        
        return false;
    }
}
