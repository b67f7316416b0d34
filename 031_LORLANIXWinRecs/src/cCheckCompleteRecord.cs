/*
 * Asks the user whether the abstract is complete and returns true only when the answer is Yes; any
 * other response gives false.
 */
namespace LORLANIX.WinRecs
{
    internal static class cCheckCompleteRecord
    {
        public static bool Execute(LORLANIX.ClassInterfaces.IModule module)
        {
            if (LORLANIX.WinRecs.cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Question, "Is this abstract complete?") == eMessageResponse.Yes)
                return true;
            else
                return false;
        }
    }
}
