/*
 * Reports whether any records of one institution, with visit dates in a given range, match the
 * re-set filter picked by option. Execute checks its inputs and then runs the text query that
 * Command builds through the cDataAccess instance. It returns true only when at least one distinct
 * FileCreateDate comes back, and otherwise warns the user. The option switch is the same one that
 * cReSetSubmitCIHI_OCAN_FC.WhereClause uses.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Linq;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cCheckReSetSubmitCIHI_OCAN_FC
    {
        public static bool Execute(int institutionNumber, string dateFrom, string dateTo, string option)
        {
            // A zero institution or a date string that fails IsDate returns false without showing
            // any message.
            if (institutionNumber == 0 || !cCommonMethods.IsDate(dateFrom) || !cCommonMethods.IsDate(dateTo))
            {
                return false;
            }

            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber, dateFrom, dateTo, option));

            using (ds)
            {
                // A null DataSet, or an empty first table, counts as nothing to re-set.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Warning, "There are no records to re-set in this batch period");
                    return false;
                }

                return true;
            }

        }

        private static ICommand Command(int institutionNumber, string dateFrom, string dateTo, string option) {
            string branch = "";
            string operand = "";

            StringBuilder query = new StringBuilder();
            query.AppendLine(" select distinct s.FileCreateDate from VH_Record r  with(nolock) ");
            query.AppendLine("inner join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
            query.AppendLine("inner join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            query.AppendLine("inner join CPI_Record c  with(nolock) on r.PatientID = c.RecordID ");
            // The parameter values are joined straight into the SQL text, and the dates go through
            // FormatVarchar first.
            query.Append(" where v.InstitutionNumber = "); query.Append(institutionNumber);
            query.Append(" and v.VisitDate between "); query.Append(cCommonMethods.FormatVarchar(dateFrom));
            query.Append(" and "); query.Append(cCommonMethods.FormatVarchar(dateTo));
            // Rows flagged with IsDelete = 1 are left out, while null and 0 both count as not
            // deleted.
            query.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");

            // Options 1 to 3 each pick one AppID and one exact IsFileCreate value; any other
            // parsed value uses AppType and accepts any IsFileCreate above 321340. For example,
            // option "2" gives r.AppID = 600001 and s.IsFileCreate = 321342.
            switch (cCommonMethods.ParseInteger(option))
            {
                case 1:
                    branch = "r.AppID = 600000";
                    operand = "= 321343";
                    break;
                case 2:
                    branch = "r.AppID = 600001";
                    operand = "= 321342";
                    break;
                case 3:
                    branch = "r.AppID = 600002";
                    operand = "= 321341";
                    break;
                case 0:
                default:
                    branch = "r.AppType = 600000";
                    operand = "> 321340";
                    break;
            }

            query.Append($" and (r.IsProfile is null or r.IsProfile = 0) and {branch} ");
            query.Append($" and s.IsFileCreate {operand} ");

            query.Append(" order by s.FileCreateDate desc");

            return new cCommand(eCommandType.TextStatement, query.ToString(), "");

        }
    }


}
