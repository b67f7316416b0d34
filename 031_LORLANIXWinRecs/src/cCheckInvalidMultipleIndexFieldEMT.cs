/*
 * Reports whether a field condition refers to a field whose MultipleIndex differs from the given
 * one. Execute runs the text query from Command and returns true as soon as any row comes back.
 * The query joins the condition's Field1 and Field2 to field definitions listed for UserID 1. It
 * matches them by module and by a key built as "FK" followed by the FieldID.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal class cCheckInvalidMultipleIndexFieldEMT
    {
        public static bool Execute(Int64 recordID, int multipleIndex)
        {
            DataSet result = cDataAccess.GetInstance().RetrieveStatement(Command( recordID, multipleIndex));
            // No data set, or no rows, means no mismatched field was found.
            if (result == null || result.Tables[0].Rows.Count == 0)
                { return false; }
            return true;
        }

        private static ICommand Command(Int64 recordID, int multipleIndex)
        {
            StringBuilder builder = new();
            
            builder.Append("select c.RecordID from ENGN_FieldCondition c  with(nolock) ");
            // Field1 is matched to the field list through the "FK" + FieldID key and the
            // condition's ModuleID. It is a left join, so a condition keeps its row even when no
            // field matches.
            builder.Append("left join (select FieldId = 'FK' + convert(varchar, u.FieldID), u.AppId, f.MultipleIndex from FLD_UsersFields u  with(nolock) left join FLD_Fields f  with(nolock) on u.FieldID = f.FieldID where UserID = 1 ) f1 on c.Field1 = f1.FieldID and c.ModuleID = f1.AppID ");
            builder.Append("left join (select FieldId = 'FK' + convert(varchar, u.FieldID), u.AppId, f.MultipleIndex from FLD_UsersFields u  with(nolock) left join FLD_Fields f  with(nolock) on u.FieldID = f.FieldID where UserID = 1 ) f2 on c.Field2 = f2.FieldID and c.ModuleID = f2.AppID ");
            builder.Append($"where c.RecordID = {recordID} ");
            // isnull makes an empty or unmatched Field2 count as equal, so it never causes a match
            // alone. Example with multipleIndex 2: f1 index 2 and f2 null gives no row (false); f1
            // index 3 gives a row (true).
            builder.Append($"and(f1.MultipleIndex <> {multipleIndex}  or isnull(f2.MultipleIndex, {multipleIndex}) <> {multipleIndex})");

            return new cCommand(eCommandType.TextStatement, builder.ToString(), "");
        }
    }
}
