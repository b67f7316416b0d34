/*
 * Runs the checks before a record fill by reading module.PreFill() and showing the lock or hold
 * message for each flag that is set. For a non-null module passPreCheck never changes, so the
 * result is always true.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordFillPre
    {
        public static Boolean Execute(IModule module)
        {
            if (module == null)
            {
                return false;
            }

            Boolean passPreCheck = true;

            IOperationElement operationElement = module.PreFill();
            
            if (operationElement[eOperationElement.InvalidRecordLock]) { cInvalidRecordLock.Execute(module); }
            if (operationElement[eOperationElement.InvalidRecordHold]) { cInvalidRecordHold.Execute(module); }

            return passPreCheck;
        }
    }
}
