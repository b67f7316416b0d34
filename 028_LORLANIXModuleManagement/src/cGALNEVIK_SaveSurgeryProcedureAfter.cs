/*
 * Deletes the surgical procedure rows held under the negated record id in the DAD or SDS table.
 * The id is first normalized by SqlNumber and then written after a minus sign, so record 42
 * targets rows with RecordID -42. The delete is wrapped in an existence check, and Execute returns
 * true.
 */
using System.Globalization;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cGALNEVIK_SaveSurgeryProcedureAfter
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
            buffer.Append("if exists (select * from dbo.");
            buffer.Append(Table);
            // The minus sign is text placed in front of the formatted id, so the condition matches
            // the negative copy of the record's rows, which the Before step creates by its update.
            buffer.Append(" where RecordID = -");
            buffer.Append(RecordID);
            buffer.AppendLine(") ");
            buffer.Append(" Delete from dbo.");
            buffer.Append(Table);
            buffer.Append(" where RecordID = -");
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
