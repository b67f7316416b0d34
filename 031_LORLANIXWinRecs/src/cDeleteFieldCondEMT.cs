/*
 * Soft-deletes a field condition after the user confirms, unless cCheckConditionUseEMT finds that
 * it is still referenced. The user is asked to confirm before the usage check runs. So a confirmed
 * delete can still end in an error message and return false.
 */
using System.Text;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
    internal static class cDeleteFieldCondEMT
    {
        public static bool Execute(long recordID)
        {

            if (cShowMessageWindow.Execute(eMessageType.Question, "Are you sure you want to delete the selected field condition?") == eMessageResponse.NO)  
                return false;

            // check usage
            if (cCheckConditionUseEMT.Execute(recordID))
            {
                cShowMessageWindow.Execute(eMessageType.Error, "This condition is used by other edits / conditions and cannot be deleted. Related edits / conditions must be deleted first");
                return false;
            }

            // update
            StringBuilder builder = new StringBuilder();
            
            builder.Append(" update ENGN_FieldCondition set IsDelete = 1 where RecordID = ");
            builder.Append(recordID);
     
            // Sets IsDelete to 1 instead of removing the row; the record ID is written into the
            // statement text.
            cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.TextStatement, builder.ToString(), ""));

            return true;
        }
    }
}
