/*
 * Reports whether a field condition uses a field whose MultipleIndex differs from the given one.
 * Field1 and Field2 hold "FK" plus a field ID, and each is joined to user 1's field list for the
 * same module. Any returned row means a mismatch.
 */
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    class cCheckFieldConditionMultipleIndex
    {
        public static bool Execute(long recordID, int multipleIndex)
        {
            System.Data.DataSet dataSet;

            dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(recordID, multipleIndex));
            if(dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                return false;

            return true;
        }

        private static ICommand Command(long recordID, int multipleIndex)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select c.RecordID from ENGN_FieldCondition c  with(nolock) ");
            sb.Append("left join (select FieldId = 'FK' + convert(varchar, u.FieldID), u.AppId, f.MultipleIndex from FLD_UsersFields u  with(nolock) left join FLD_Fields f  with(nolock) on u.FieldID = f.FieldID where UserID = 1 ) f1 on c.Field1 = f1.FieldID and c.ModuleID = f1.AppID ");
            sb.Append("left join (select FieldId = 'FK' + convert(varchar, u.FieldID), u.AppId, f.MultipleIndex from FLD_UsersFields u  with(nolock) left join FLD_Fields f  with(nolock) on u.FieldID = f.FieldID where UserID = 1 ) f2 on c.Field2 = f2.FieldID and c.ModuleID = f2.AppID ");
            sb.Append($"where c.RecordID = {recordID} ");
            // A null f2 index, as when Field2 has no match, is replaced by multipleIndex, so it
            // never counts as a mismatch. For multipleIndex 2, with Field1 at index 2 and no
            // Field2 match, no row comes back and Execute returns false.
            sb.Append($"and(f1.MultipleIndex <> {multipleIndex}  or isnull(f2.MultipleIndex, {multipleIndex}) <> {multipleIndex})");

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
