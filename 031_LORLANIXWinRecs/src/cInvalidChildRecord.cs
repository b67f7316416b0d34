/*
 * Shows an error whose text comes from the RecordNoDeletePending entry in the string resources of
 * the given core control detail.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidChildRecord
    {
        public static void Execute(ICoreControlDetail coreControlDetail)
        {
            cShowMessageWindow.Execute(eMessageType.Error, coreControlDetail.StringResource[eStringResourceMessages.RecordNoDeletePending]);
        }
    }
}
