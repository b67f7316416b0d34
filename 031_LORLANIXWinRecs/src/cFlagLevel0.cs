/*
 * Shows, as a question-type message whose response is ignored, that the record is flagged for
 * level 0 submission and how to remove the flag.
 */
namespace LORLANIX.WinRecs
{
    internal static class cFlagLevel0
    {
        public static void Execute(LORLANIX.ClassInterfaces.IModule module)
        {
            cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Question, "This record was flagged for submission with level 0 (Clinic LITE). To remove the flag, open with Clinic Lite and change the status");
        }
    }
}
