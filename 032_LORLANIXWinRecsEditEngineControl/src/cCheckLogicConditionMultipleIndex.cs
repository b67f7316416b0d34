using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Class to fetch data from the Logic Condition table
    /// </summary>
    class cCheckLogicConditionMultipleIndex
    {
        /// <summary>
        /// Check  Logic Condition for multiple fields index
        /// </summary>
        public static bool Execute(long recordID, int multipleIndex)
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(recordID, multipleIndex));
            // A missing data set or a condition with no rules counts as no match.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // RuleType 1 points at a field condition. Only a match there ends the search;
                // otherwise the next rule is tried.
                if (dr[0].ToString() == "1")
                {
                    if (cCheckFieldConditionMultipleIndex.Execute(cCommonMethods.ParseLong(dr[1].ToString()), multipleIndex))
                    {
                        return true;
                    }
                    else
                    {
                        continue;
                    }
                }

                if (dr[0].ToString() == "2")//Logic Condition
                {
                    // Recurse into a nested logic condition. The first match at any depth returns
                    // true.
                    if (Execute(cCommonMethods.ParseLong(dr[1].ToString()), multipleIndex))
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Builds the command to the database.
        /// </summary>
        /// <param name="recordID"></param>
        /// <param name="multipleIndex"></param>
        /// <returns></returns>
        private static ICommand Command(long recordID, int multipleIndex)
        {
            return new cCommand(eCommandType.Sql, string.Format(@"select RuleType, RuleID from ENGN_LogicalRules where RecordID = {0}", recordID));
        }

    } // Class
}
