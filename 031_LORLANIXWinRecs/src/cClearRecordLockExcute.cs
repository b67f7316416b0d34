/*
 * Runs the clear-record-lock action from the user interface. It validates the institution and
 * dates, asks for confirmation, calls cClearRecordLock, and then reports success or failure. Every
 * message text comes from the controller's string resources.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using System;

    internal static class cClearRecordLockExcute
    {
        public static void Execute(ICoreController coreController, int InstitutionNumber, String DateFrom, String DateTo)
        {
            // An institution of zero or less, or either date failing IsDate, shows a warning and
            // stops before the confirmation is asked.
            if (InstitutionNumber <= 0 || !cCommonMethods.IsDate(DateFrom) || !cCommonMethods.IsDate(DateTo))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, coreController.CoreControlDetail.StringResource[eStringResourceMessages.ClearRecordLockWarningt]);

                return;
            }

            // Any answer except Yes ends the action with no database change and no further
            // message.
            if (cShowMessageWindow.Execute(eMessageType.Question, coreController.CoreControlDetail.StringResource[eStringResourceMessages.ClearRecordLockConfirm]) != eMessageResponse.Yes)
            {
                return;
            }

            if (cClearRecordLock.Execute(InstitutionNumber, DateFrom, DateTo))
            {
                cShowMessageWindow.Execute(eMessageType.Information, coreController.CoreControlDetail.StringResource[eStringResourceMessages.ClearRecordLockSucceed]);
            }
            else
            {
                cShowMessageWindow.Execute(eMessageType.Error, coreController.CoreControlDetail.StringResource[eStringResourceMessages.ClearRecordLockFail]);
            }
        }
    }
}
