/*
 * Soft-deletes a logical condition with the same steps as the field condition delete. It confirms
 * with the user, blocks the delete when cCheckConditionUseEMT finds references, then marks the
 * row. The result is false when the user answers No or the condition is in use, and true after the
 * update.
 */
using System.Text;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
    internal static class cDeleteLogicCondEMT
    {
        public static bool Execute(long recordID)
        {

            if (cShowMessageWindow.Execute(eMessageType.Question, "Are you sure you want to delete the selected logical condition?") == eMessageResponse.NO)
                return false;

            // check usage
            if (cCheckConditionUseEMT.Execute(recordID))
            {
                cShowMessageWindow.Execute(eMessageType.Error, "This condition is used by other edits / conditions and cannot be deleted. Related edits / conditions must be deleted first");
                return false;
            }

            // update
            StringBuilder builder = new StringBuilder();
            
            builder.Append(" update ENGN_LogicalCondition set IsDelete = 1 where RecordID = ");
            builder.Append(recordID);
            
            // Sets IsDelete to 1 on ENGN_LogicalCondition, so later usage and duplicate queries,
            // which skip deleted rows, ignore it.
            cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.TextStatement, builder.ToString(), ""));

            return true;
        }
    }
}
