/*
 * Shows the save-blocking error for a system error or missing required fields;
 * cPromptSaveRecordChanges shows it when verification reports an error.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidRequiredFields
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Error, "This record cannot be saved because the data entered has caused a system error and/or one or more system required fields have not been entered");
        }
    }
}
