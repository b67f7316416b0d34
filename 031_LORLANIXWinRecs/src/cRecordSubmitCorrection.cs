/*
 * Shows an information message saying the record has been submitted and that changes will flag it
 * for correction.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cRecordSubmitCorrection
{
    public static void Execute()
    {
        cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted. Any changes will flag the record for correction.");
    }
}
