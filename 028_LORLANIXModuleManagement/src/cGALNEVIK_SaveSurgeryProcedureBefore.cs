/*
 * Moves a record's current surgical procedure rows aside under the negated record id, using one
 * IF/ELSE statement against the DAD or SDS table. When rows under the negative id already exist,
 * the rows under the positive id are deleted instead, so only one set is ever held aside. For
 * example, with record 42 and no rows at -42, the rows at 42 are renumbered to -42; when rows at
 * -42 are present, the rows at 42 are deleted and the -42 rows stay.
 */
using System.Globalization;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cGALNEVIK_SaveSurgeryProcedureBefore
    {
        internal static bool Execute(
            bool IsDAD, 
            string RecordID) 
        {
            cDataAccess.GetInstance().ExecuteStatement(
                Command(
                    IsDAD, 
                    RecordID));
            return true;
        }

        private static ICommand Command(
            bool IsDAD, 
            string RecordID)
        {
            StringBuilder buffer = new StringBuilder();
            RecordID = SqlNumber(RecordID);
            string Table;
            if (IsDAD)
            {
                Table = "DAD_GALNEVIK_SurgicalProcedure";
            }
            else
            {
                Table = "SDS_GALNEVIK_SurgicalProcedure";
            }
            // The existence test looks at the negative id, while both the delete branch and the
            // update branch act on the positive id.
            buffer.Append("if exists (select * from dbo.");
            buffer.Append(Table);
            buffer.Append(" where RecordID = -");
            buffer.Append(RecordID);
            buffer.AppendLine(") ");
            buffer.Append(" Delete from dbo.");
            buffer.Append(Table);
            buffer.Append(" where RecordID = ");
            buffer.Append(RecordID);
            buffer.Append(" else ");
            buffer.Append(" Update dbo.");
            buffer.Append(Table);
            buffer.Append(" set RecordID = -");
            buffer.Append(RecordID);
            buffer.Append(" where RecordID = ");
            buffer.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, buffer.ToString(), "");
        }

        /// <summary>
        /// Returns the id as an invariant-culture number, or the word null when it does not parse.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return "null";
        }
    }
}
