/*
 * Decides whether a condition record is still referenced anywhere. Execute adds three counts: live
 * edits whose RuleID is the record, and logical rules of type 2 or type 1 that name it and belong
 * to a live logical condition. Any total above zero means in use. Each count builds a
 * parameterized command that binds the record ID as @recordID, and all three share ExecuteScalar
 * to read the single count cell. The record ID is used only as a query parameter and nothing is
 * written.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    //
    // Check condition is linked to other edits or conditions
    //
    internal static class cCheckConditionUseEMT
    {
        //
        // Execute / main function
        //
        public static bool Execute(Int64 recordID)
        {
            //is condition used by other conds / edits
            return (EditCount(recordID) + LogicCount(recordID) + FieldCount(recordID)) > 0;
        }

        //
        // Check edit usage
        //
        private static int EditCount(Int64 recordID)
        {
            // Counts edits that are not soft-deleted (IsDelete null or 0) and point at this record
            // through RuleID.
            cCommand command = new(eCommandType.ParameterizedQuery,
                                   " select count(*) from ENGN_Edit with(nolock) where (IsDelete is null or IsDelete = 0) and RuleID = @recordID ",
                                   "");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, recordID));

            // A missing or empty result set comes back as 0, so it adds nothing to the usage
            // total.
            return ExecuteScalar(command);
        }

        //
        // Check logical usage
        //
        private static int LogicCount(Int64 recordID)
        {
            StringBuilder builder = new();
            // "@recordID in (LR.RuleId)" is a one-item list, so it matches like equality.
            // count(distinct LR.RecordID) counts each logical condition once, even when it lists
            // the same rule on several rows.
            builder.Append(" select count(distinct LR.RecordID) from ENGN_LogicalRules LR with(nolock) where RuleType = 2 and @recordID in (LR.RuleId) ");
            // Only rules owned by a logical condition that is not soft-deleted count. Rules left
            // under a deleted condition do not block deletion.
            builder.Append(" and exists (select * from ENGN_LogicalCondition with(nolock) where (IsDelete is null or IsDelete = 0) and RecordID = LR.RecordID)  ");
            
            cCommand command = new(eCommandType.ParameterizedQuery, builder.ToString(), "");
            command.Parameters.Include(new cParameter ("@recordID", DbType.Int32, 0, recordID));
            
            return ExecuteScalar(command);
        }

        //
        // Check field usage
        //
        private static int FieldCount(Int64 recordID)
        {
            StringBuilder builder = new();
       
            // Same as LogicCount, except it looks at rule rows of type 1 rather than type 2.
            builder.Append(" select count(distinct LR.RecordID) from ENGN_LogicalRules LR with(nolock) where RuleType = 1 and @recordID in (LR.RuleId) ");
            builder.Append(" and exists (select * from ENGN_LogicalCondition with(nolock) where (IsDelete is null or IsDelete = 0) and RecordID = LR.RecordID)  ");
            
            cCommand command = new(eCommandType.ParameterizedQuery, builder.ToString(), "");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, recordID));
            
            return ExecuteScalar(command);
        }

        //
        // Return result from execute statement
        //
        private static int ExecuteScalar(ICommand command)
        {
            DataSet resultSet = cDataAccess.GetInstance().RetrieveStatement(command);
            // The using block disposes the data set on every return path. A null data set is
            // allowed by using and is handled by the check inside.
            using (resultSet)
            {
                // A null data set or a first table with no rows reads as zero usage.
                if (resultSet == null || resultSet.Tables[0].Rows.Count == 0)
                    return 0;

                // Reads the count from the first cell of the first row. For example, a cell
                // holding 3 goes through ParseInteger and is returned as the count.
                return cCommonMethods.ParseInteger(resultSet.Tables[0].Rows[0][0].ToString());
            }
        }
    }
}
