/*
 * Asks the user to confirm, then soft-deletes an edit by setting IsDelete to 1. It runs no usage
 * check before updating.
 */
using System.Text;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
    internal static class cDeleteEditEMT
    {
        public static bool Execute(long recordID)
        {

            // Only an explicit NO cancels; any other response goes on to the update.
            if (cShowMessageWindow.Execute(eMessageType.Question, "Are you sure you want to delete the selected edit?") == eMessageResponse.NO)
                return false;

            // update
            StringBuilder sb = new StringBuilder();
            sb.Append(" update ENGN_Edit set IsDelete = 1 where RecordID = ");
            sb.Append(recordID);
            // The row stays in the table. Queries that filter on IsDelete no longer see it.
            cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));

            return true;
        }
    }
}
