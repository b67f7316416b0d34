/*
 * Reports whether a field condition references a field whose multiple index differs from a given
 * one. Execute runs the query that Command builds and returns true on any row.
 * cCheckLogicConditionMultipleIndex calls it for rule rows of type 1.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Class to fetch data from the FieldCondition table
    /// </summary>
    class cCheckFieldConditionMultipleIndex
    {
        /// <summary>
        /// Check FieldCondition for multiple fields index
        /// </summary>
        public static bool Execute(long recordID, int multipleIndex)
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(recordID, multipleIndex));
            // A null data set and an empty result both mean no mismatch was found.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// builds the command to the database 
        /// </summary>
        /// <param name="recordID"></param>
        /// <param name="multipleIndex"></param>
        /// <returns></returns>
        private static ICommand Command(long recordID, int multipleIndex)
        {
            var sb = new StringBuilder();

            sb.Append(@"select c.RecordID from ENGN_FieldCondition c with (nolock) ");
            // Field1 and Field2 store "FK" plus the numeric FieldID, so the join builds that same
            // form from U_UsersFields.
            sb.Append(@"left join (select FieldId = 'FK' + convert(varchar, FieldID), AppId, MultipleIndex from U_UsersFields with (nolock) where UserID = 1 and appID = 201) f1 on c.Field1 = f1.FieldID and c.ModuleID = f1.AppID ");
            sb.Append(@"left join (select FieldId = 'FK' + convert(varchar, FieldID), AppId, MultipleIndex from U_UsersFields with (nolock) where UserID = 1 and appID = 201) f2 on c.Field2 = f2.FieldID and c.ModuleID = f2.AppID ");
            sb.Append(string.Format(@"where c.RecordID = {0}", recordID));
            // The isnull makes an absent second field count as matching. For example, with
            // multipleIndex 2 and Field1 at index 3, a row is returned.
            sb.Append(string.Format(@"and (f1.MultipleIndex <> {0} or isnull(f2.MultipleIndex, {1}) <> {2})", multipleIndex, multipleIndex, multipleIndex));

            return new cCommand(eCommandType.Sql, sb.ToString());
        }

    } // Class
}
