using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;
using System.Data;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Check if fieldRecordID is being used in another EditType = 2
    /// </summary>
    internal static class cCheckEditFieldSave
    {

        /// <summary>
        /// Checks for Edit condition
        /// </summary>
        /// <param name="editKey">Current Edit Key</param>
        /// <param name="recordID">RecordID to check</param>
        /// <returns>True if used</returns>
        public static bool Execute(long editKey, long recordID)
        {
            //
            // Check if used in another Edit
            //
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(CommandEdit(editKey, recordID));
            // In use if another live edit names this record as its RuleID.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }

            //
            // Check if used on Condition with multiple fields
            //
            ds = cDataAccess.GetInstance().RetrieveStatement(CommandCondition(recordID));
            // In use if a live logic condition has any rule pointing at this record, whatever its
            // RuleType.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Builds the database command.
        /// </summary>
        /// <param name="editKey">Current Fields Edit Key</param>
        /// <param name="recordID">Edit Field</param>
        /// <returns>The database command</returns>
        private static ICommand CommandEdit(long editKey, long recordID)
        {
            var sb = new StringBuilder();

            sb.Append(@"select RecordID from ENGN_Edit with (nolock) where isnull(IsDelete, 0) <> 1 and RuleID = ");
            sb.Append(recordID);
            // An editKey of 0 or less means no edit is excluded. With editKey 7, edit 7 itself is
            // ignored, so re-saving it does not count as a use.
            if (editKey > 0)
            {
                sb.Append(@" and RecordID <> ");
                sb.Append(editKey);
            }

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }


        /// <summary>
        /// Builds the database command.
        /// </summary>
        /// <param name="recordID">Edit Field</param>
        /// <returns>The database command</returns>
        private static ICommand CommandCondition(long recordID)
        {
            var sb = new StringBuilder();

            // Matches logic conditions through ENGN_LogicalRules by RuleID alone, with no RuleType
            // filter. Deleted conditions are skipped.
            sb.Append(@"select RecordID from ENGN_LogicalCondition with (nolock) where isnull(IsDelete, 0) <> 1 and RecordID in (select RecordID from ENGN_LogicalRules with (nolock) where RuleID = ");
            sb.Append(recordID);
            sb.Append(@")");

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

    }
}
