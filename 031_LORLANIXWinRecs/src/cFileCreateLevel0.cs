/*
 * Shows a warning that a level 0 submit file was created, so the record must be opened with the
 * level 0 version.
 */
namespace LORLANIX.WinRecs
{
    internal static class cFileCreateLevel0
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Warning, "A level 0 (Clinic LITE) submit file has been created for this record. It will have to be opened with the level 0 version of NACRS.");
        }
    }
}
