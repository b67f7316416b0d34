/*
 * Decides whether a CPI record may be purged, returning true to proceed. The status comes from
 * cGetChartDeleteStatus. Any value other than 3 passes with no prompt, including 0 for a record
 * that was not found. Status 3 needs a LORLANIX coder to confirm a question, and any other user is
 * refused with a critical message.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    static class cCheckPurgeStatusCPI
    {
        public static bool Execute(ICoreController coreController, long recordID)
        {
            if (cGetChartDeleteStatus.Execute(recordID) == 3)
            {
                // Only a LORLANIX coder may override status 3, after confirming. Other users are
                // refused outright.
                if (coreController.CoreControlDetail.User.IsLORLANIXCoder)
                {
                    // Only a NO answer cancels; any other response lets the purge go ahead.
                    if (cShowMessageWindow.Execute(eMessageType.Question, "This Chart has been deleted as a result of a chart modification. If it is purged before a correction file is created, CIHI will not be notified about the record status. Continue to Purge anyway?") == eMessageResponse.NO)
                    {
                        return false;
                    }
                    return true;
                }
                cShowMessageWindow.Execute(eMessageType.Critical, "This record has been deleted as a result of a chart modification and cannot be purged until a correction file is created");
                return false;
            }
            return true;
        }

    }

}
