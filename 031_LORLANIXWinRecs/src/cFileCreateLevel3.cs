/*
 * Shows an error message that a level 3 submit file exists for the record, then always returns
 * true.
 */
namespace LORLANIX.WinRecs
{
    internal static class cFileCreateLevel3
    {
        public static bool Execute()
        {
            cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Error, "A level 3 submit file has been created for this record. It will have to be opened with the level 3 version of NACRS.");
            return true;
        }
    }
}
