/*
 * Returns true when the core controller reports the record as already loaded, after showing an
 * error message. A null controller, or a record that is not open, returns false with no message.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cCheckOpenRecord
    {
        public static bool Execute(ICoreController coreController, IModule module, long recordKey)
        {
            if (coreController == null)
                return false;

            if (coreController.CheckOpenRecord(module, recordKey))
            {
                cShowMessageWindow.Execute(eMessageType.Error, "This record is already loaded.");
                return true;
            }

            return false;
        }
    }
}
