/*
 * Searches a logical condition's rule tree for a field condition with a mismatched MultipleIndex.
 * It reads the RuleType and RuleID rows of the record and checks them in order. Type 1 rows go to
 * the field check and type 2 rows recurse into that logical condition. The first hit returns true.
 */
using System;
using System.Data;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal class cCheckInvalidMultipleIndexLogicEMT
    {
        public static bool Execute(Int64 recordID, int multipleIndex)
        {
            DataSet result = cDataAccess.GetInstance().RetrieveStatement(Command(recordID, multipleIndex));
            if (result == null || result.Tables[0].Rows.Count == 0)
            { return false; }
            foreach (DataRow row in result.Tables[0].Rows)
            {
                // Type 1 rows treat RuleID as a field condition record. A field with no mismatch
                // moves on to the next row.
                if (row[0].ToString() == "1")
                {
                    if (!cCheckInvalidMultipleIndexFieldEMT.Execute(cCommonMethods.ParseLong(row[1].ToString()), multipleIndex))
                        { continue; }
                    return true;
                }
                else if (row[0].ToString() == "2")
                {
                    // Type 2 rows treat RuleID as a nested logical condition and search it the
                    // same way. Rows of any other type are skipped.
                    if (Execute(cCommonMethods.ParseLong(row[1].ToString()), multipleIndex))
                        { return true; }
                }
            }
            return false;
        }

        private static ICommand Command(Int64 recordID, int multipleIndex)
        {
            string command = $"select RuleType, RuleID from ENGN_LogicalRules where RecordID = {recordID}";
            return new cCommand(eCommandType.TextStatement, command, "");
        }
    }
}
