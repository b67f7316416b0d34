/*
 * Shows an information message that a submit file exists for the record and that further changes
 * mark it for the current fiscal year correction.
 */
namespace LORLANIX.WinRecs
{
    internal static class cFileCreateCorrection
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Information, "A submit file has been created for this record. Any changes will flag the record to be part of the current fiscal year correction.");
        }
    }
}
