/*
 * Runs the check before printing, returning false for a null module or when PrePrint reports
 * denied access, after the access message is shown.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cRecordPrintPre
{
    public static Boolean Execute(IModule module)
    {
        if (module == null)
        {
            return false;
        }

        Boolean passed = true;

        IOperationElement operationElement = module.PrePrint();

        // The access message is shown before false is returned.
        if (operationElement[eOperationElement.InvalidOperationAccess]) { cInvalidOperationAccess.Execute(); passed = false; }

        return passed;
    }
}
