using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Checks whether a condition is used by saved Engine edits.
    /// </summary>
    internal static class cCheckConditionUse
    {

        /// <summary>
        /// Checks in the conditions are in use by other objects
        /// </summary>
        /// <param name="recordID">Record ID of the condition</param>
        /// <returns>True if the condition is in use</returns>
        public static bool IsInUse(long recordID)
        {
            // The condition is in use if any of the three counts is above zero. Each count falls
            // back to 0 when no data set comes back.
            return (EditCount(recordID) + LogicalConditionCount(recordID) + FieldConditionCount(recordID)) > 0;
        }


        /// <summary>
        /// Gets the edit count.
        /// </summary>
        /// <param name="recordID">Record ID</param>
        /// <returns>Edit count</returns>
        private static int EditCount(long recordID)
        {
            // Soft-deleted edits are not counted. A NULL IsDelete counts as not deleted.
            return ExecuteScalar(string.Format(" select Count (*) from ENGN_Edit with (nolock) where isnull(IsDelete, 0) = 0 and RuleID = {0} ", recordID));
        }


        /// <summary>
        /// Gets the logical condition count.
        /// </summary>
        /// <returns>Logical condition count</returns>
        private static int LogicalConditionCount(long recordID)
        {
            var sb = new StringBuilder();
            sb.Append(@" select count(distinct LR.RecordID) ");
            sb.Append(@" from ENGN_LogicalRules LR with (nolock) ");
            // "{0} IN (LR.RuleId)" is the same as RuleId = {0}. This counts each live parent logic
            // condition once, however many of its rules point here.
            sb.Append(string.Format(@" where RuleType = 2 and {0} IN (LR.RuleId) ", recordID));
            sb.Append(@" and exists (select * from ENGN_LogicalCondition with (nolock) where isnull(IsDelete, 0) = 0 and RecordID = LR.RecordID)  ");

            return ExecuteScalar(sb.ToString());
        }


        /// <summary>
        /// Gets the field condition count.
        /// </summary>
        /// <returns>Field condition count.</returns>
        private static int FieldConditionCount(long recordID)
        {
            var sb = new StringBuilder();
            sb.Append(@" select count(distinct LR.RecordID) ");
            sb.Append(@" from ENGN_LogicalRules LR with (nolock) ");
            // Same query as above, but for RuleType 1 references. Both counts use the same record
            // ID.
            sb.Append(string.Format(@" where RuleType = 1 and {0} IN (LR.RuleId) ", recordID));
            sb.Append(@" and exists (select * from ENGN_LogicalCondition with (nolock) where isnull(IsDelete, 0) = 0 and RecordID = LR.RecordID)  ");

            return ExecuteScalar(sb.ToString());
        }


        /// <summary>
        /// Executes a script that counts the usage.
        /// </summary>
        /// <param name="command">Command</param>
        /// <returns>Count</returns>
        private static int ExecuteScalar(string command)
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.Sql, command));
            if (ds == null)
            {
                return 0;
            }

            // count(*) always returns one row, so Rows[0] exists whenever a data set is returned.
            object value = ds.Tables[0].Rows[0][0];
            if (value != DBNull.Value)
            {
                return Convert.ToInt32(value);
            }

            return 0;
        }

    } // end class
}
