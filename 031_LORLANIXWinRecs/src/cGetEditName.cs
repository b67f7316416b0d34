/*
 * Returns the EditName of a record with IsDelete null or 0 from the table chosen by edit type. It
 * returns an empty string when there is no result set, no row, or a null name.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    static class cGetEditName
    {

        public static string GetEditName(string editType, long recordID)
        {
            return EditName(editType, recordID);
        }
        private static string EditName(string editType, long recordID)
        {
            string sCommand;

            sCommand = "ENGN_Edit";
            // "Field" picks ENGN_FieldCondition and "Logic" picks ENGN_LogicalCondition; any other
            // value, null included, keeps ENGN_Edit.
            if(editType == "Field")
                sCommand = "ENGN_FieldCondition";
            if(editType == "Logic")
                sCommand = "ENGN_LogicalCondition";

            return ExecuteScalar($" select EditName from {sCommand}  with(nolock) where isnull(IsDelete, 0) = 0 and RecordID = {recordID} ");
        }

        private static string ExecuteScalar(string command)
        {
            System.Data.DataSet dataSet;
            object value;

            dataSet = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, command));
            // This select can return no rows, unlike a count, so the row count is checked before
            // the first cell is read.
            if(dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                return "";

            value = dataSet.Tables[0].Rows[0][0];
            if(value != System.DBNull.Value)
                return value.ToString();

            return "";
        }

    }
}
