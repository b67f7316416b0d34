/*
 * Shows the submitted-record error; cRecordEditPre raises it for the UpdateVerified flag.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidEditSubmit
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Error, "This record has been submitted, you will not be able save it");
        }
    }
}
