/*
 * Walks a logical condition's rule rows and returns true at the first mismatch in MultipleIndex. A
 * referenced field condition is checked through the field-condition check, and a nested logical
 * condition is checked by a recursive call.
 */
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    class cCheckLogicConditionMultipleIndex
    {
        public static bool Execute(long recordID, int multipleIndex)
        {
            System.Data.DataSet dataSet;

            dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(recordID, multipleIndex));
            // A missing result set, or a logical condition with no rule rows, yields false.
            if(dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                return false;

            foreach(DataRow row in dataSet.Tables[0].Rows)
            {
                // RuleType "1" points at a field condition and "2" at another logical condition;
                // rows of any other type are skipped.
                if(row[0].ToString() == "1")
                {
                    if(cCheckFieldConditionMultipleIndex.Execute(cCommonMethods.ParseLong(row[1].ToString()), multipleIndex))
                        return true;
                }
                else if(row[0].ToString() == "2")
                {
                    if(Execute(cCommonMethods.ParseLong(row[1].ToString()), multipleIndex))
                        return true;
                }
            }

            return false;
        }
        
        private static ICommand Command(long recordID, int multipleIndex)
        {
            return new cCommand(eCommandType.TextStatement, $"select RuleType, RuleID from ENGN_LogicalRules where RecordID = {recordID}");
        }
    }
}
