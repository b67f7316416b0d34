/*
 * Decides whether a rule record is still referenced by adding three counts. The first counts live
 * ENGN_Edit rows whose RuleID equals the record. The other two count ENGN_LogicalRules entries of
 * rule type 2 and rule type 1 that point at the record through RuleId and belong to a live
 * ENGN_LogicalCondition. Any nonzero sum means in use, and a missing result set adds zero.
 */
using System;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    static class cCheckConditionUse
    {
        public static bool IsInUse(long recordID)
        {
            return EditCount(recordID) + LogicalConditionCount(recordID) + FieldConditionCount(recordID) > 0;
        }

        private static int EditCount(long recordID)
        {
            return ExecuteScalar($" select Count (*) from ENGN_Edit  with(nolock) where isnull(IsDelete, 0) = 0 and RuleID = {recordID} ");
        }

        private static int LogicalConditionCount(long recordID)
        {
            StringBuilder sb = new StringBuilder();

            // count(distinct LR.RecordID) counts each owning logical condition once, even when
            // several of its rule rows reference the record.
            sb.Append(" select count(distinct LR.RecordID) ");
            sb.Append(" from ENGN_LogicalRules LR  with(nolock) ");
            sb.Append(" where RuleType = 2 and " + recordID.ToString() + " IN(LR.RuleId) ");
            // The exists subquery keeps only logical conditions whose IsDelete is null or 0.
            sb.Append(" and exists (select * from ENGN_LogicalCondition with(nolock)  where isnull(IsDelete, 0) = 0 and RecordID = LR.RecordID)  ");

            return ExecuteScalar(sb.ToString());
        }

        private static int FieldConditionCount(long recordID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(distinct LR.RecordID) ");
            sb.Append(" from ENGN_LogicalRules LR  with(nolock) ");
            // This is the same query as the type 2 count, except that RuleType = 1 selects
            // field-condition references.
            sb.Append(" where RuleType = 1 and " + recordID.ToString() + " IN (LR.RuleId) ");
            sb.Append(" and exists (select * from ENGN_LogicalCondition with(nolock)  where isnull(IsDelete, 0) = 0 and RecordID = LR.RecordID)  ");

            return ExecuteScalar(sb.ToString());
        }


        private static int ExecuteScalar(string command)
        {
            System.Data.DataSet dataSet;
            object value;

            dataSet = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, command));
            if(dataSet == null)
                return 0;

            value = dataSet.Tables[0].Rows[0][0];
            if(value != DBNull.Value)
                return Convert.ToInt32(value);

            return 0;
        }


    }
}
