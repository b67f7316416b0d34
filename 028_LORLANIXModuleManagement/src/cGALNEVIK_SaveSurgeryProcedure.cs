/*
 * Writes one surgical procedure row for a record by building an INSERT statement and running it
 * through the shared data-access instance. IsDAD picks the DAD or SDS table, and both take the
 * same 13 columns in the same order. Numeric columns go through SqlNumber and text columns through
 * FormatVarchar, so every value is written as a literal in the statement text. Execute returns
 * true once ExecuteStatement returns.
 */
using System.Globalization;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal static class cGALNEVIK_SaveSurgeryProcedure
    {
        internal static bool Execute(
            bool IsDAD, 
            string RecordID, 
            string ORURN, 
            string Occurrence,
            string Move,
            string CCI,
            string FlaagedIntervention,
            string HAProcedure,
            string ProcedureSurgeon,
            string Severity,
            string Side,
            string PS,
            string Wound,
            string HAProcedureDescription) 
        {
            cDataAccess.GetInstance().ExecuteStatement(
                Command(
                    IsDAD, 
                    RecordID, 
                    ORURN, 
                    Occurrence, 
                    Move,
                    CCI,
                    FlaagedIntervention,
                    HAProcedure,
                    ProcedureSurgeon,
                    Severity,
                    Side,
                    PS,
                    Wound,
                    HAProcedureDescription));
            return true;
        }

        private static ICommand Command(
            bool IsDAD, 
            string RecordID, 
            string ORURN, 
            string Occurrence,
            string Move,
            string CCI,
            string FlaagedIntervention,
            string HAProcedure,
            string ProcedureSurgeon,
            string Severity,
            string Side,
            string PS,
            string Wound,
            string HAProcedureDescription)
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("insert into dbo.");
            if (IsDAD)
            {
                buffer.Append("DAD_GALNEVIK_SurgicalProcedure");
            }
            else
            {
                buffer.Append("SDS_GALNEVIK_SurgicalProcedure");
            }
            // The column order here must match the order in which values are appended below:
            // RecordID, ORURN, Occurrence, Move and CCI as numbers, then eight text values.
            buffer.Append("(RecordID, ORURN, OREpisodeSubOccurrence, ORMove, ORCCI, ORFlaggedIntervention, ORHAProcedure, ORProcedureSurgeon, ORSeverity, ORSide, ORPS, ORWound, ORHAProcedureDescription) " + 
                "values( ");
            buffer.Append(SqlNumber(RecordID));
            buffer.Append(", ");
            buffer.Append(SqlNumber(ORURN));
            buffer.Append(", ");
            buffer.Append(SqlNumber(Occurrence));
            buffer.Append(", ");
            // A null or empty Move is stored as 0 instead of null; any other non-numeric Move text
            // still becomes null through SqlNumber.
            if (string.IsNullOrEmpty(Move))
            {
                Move = "0";
            }
            buffer.Append(SqlNumber(Move));
            buffer.Append(", ");
            buffer.Append(SqlNumber(CCI));
            buffer.Append(", ");
            buffer.Append(cCommonMethods.FormatVarchar(FlaagedIntervention));
            buffer.Append(", ");
            buffer.Append(cCommonMethods.FormatVarchar(HAProcedure));
            buffer.Append(", ");
            buffer.Append(cCommonMethods.FormatVarchar(ProcedureSurgeon));
            buffer.Append(", ");
            buffer.Append(cCommonMethods.FormatVarchar(Severity));
            buffer.Append(", ");
            buffer.Append(cCommonMethods.FormatVarchar(Side));
            buffer.Append(", ");
            buffer.Append(cCommonMethods.FormatVarchar(PS));
            buffer.Append(", ");
            buffer.Append(cCommonMethods.FormatVarchar(Wound));
            buffer.Append(", ");
            buffer.Append(cCommonMethods.FormatVarchar(HAProcedureDescription));
            buffer.Append(") ");
            return new cCommand(eCommandType.TextStatement, buffer.ToString(), "");
        }

        /// <summary>
        /// Renders a string as an invariant-culture decimal literal, or as the word null when it
        /// does not parse. Leading and trailing whitespace, a sign and a decimal point are
        /// accepted, but thousands separators and exponents are not. For example, " 12.50 " gives
        /// "12.50", "-3" gives "-3" and "1,000" gives "null".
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
