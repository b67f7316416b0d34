/*
 * Returns matching records to a not-yet-file-created state and writes an audit row. Commands
 * collects three text statements in order: one clears BatchYear and BatchPeriod in
 * OCAN_SystemData, one resets the file-creation fields in VH_Status, and one inserts into
 * AUD_FileCreate. Execute passes all three to ExecuteStatements in a single call. The two updates
 * share WhereClause, so option selects the same rows for both. That filter tests s.IsFileCreate,
 * which the VH_Status update sets to 321340, so the OCAN_SystemData update would match nothing if
 * it ran after that update.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// This script update the status of submitted records
    /// </summary>
    internal static class cReSetSubmitCIHI_OCAN_FC
    {
        public static void Execute(int institution, string institutionDisplay, string batchYear, string batchPeriod, 
            string dateFrom, string dateTo, string option)
        {
            // All three statements go to the data layer together as one ICommands collection.
            cDataAccess.GetInstance().ExecuteStatements(Commands(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo, option));
        }

        private static ICommands Commands(int institution, string institutionDisplay, string batchYear, string batchPeriod,
            string dateFrom, string dateTo, string option)
        {
            // The inclusion order matters: OCAN_SystemData must come before VH_Status, because
            // VH_Status changes the IsFileCreate values the shared filter depends on.
            cCommands Result = new cCommands();

            ((ICommands)Result).Include(OCAN_SystemData(institution, dateFrom, dateTo, option));
            ((ICommands)Result).Include(VH_Status(institution, dateFrom, dateTo, option));
            ((ICommands)Result).Include(AUD_FileCreate(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo, option));

            return Result;
        }

        private static ICommand OCAN_SystemData(int institution, string dateFrom, string dateTo, string option)
        {
            StringBuilder query = new StringBuilder();
            query.AppendLine("update a set BatchYear = null, BatchPeriod = null ");
            query.AppendLine("from OCAN_SystemData a with(nolock) ");
            query.AppendLine("inner join VH_Record r with(nolock) on a.RecordID = r.RecordID ");
            query.AppendLine("inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            query.AppendLine("inner join VH_Status s with(nolock) on r.RecordID = s.RecordID ");
            query.Append(WhereClause(institution, dateFrom, dateTo, option));
            // Rows whose IsCorrect is 321352, 321354 or 321356 keep their batch values.
            query.AppendLine(" and s.IsCorrect not in (321352, 321354, 321356) ");

            return new cCommand(eCommandType.TextStatement, query.ToString(), "");
        }

        private static ICommand VH_Status(int institution, string dateFrom, string dateTo, string option)
        {
            StringBuilder query = new StringBuilder();
            // Outside those three IsCorrect values, FileCreateDate becomes null, IsFileCreate
            // becomes 321340 and IsCorrect becomes 321350. For example, a row with IsCorrect
            // 321351 ends with a null date, 321340 and 321350.
            query.AppendLine(" update s set FileCreateDate = (case when s.IsCorrect in (321352, 321354, 321356) then FileCreateDate else null end), ");
            query.AppendLine(" IsFileCreate = (case when s.IsCorrect in (321352, 321354, 321356) then IsFileCreate else 321340 end), ");
            query.AppendLine(" IsCorrect = (case s.IsCorrect when 321352 then 321351 when 321354 then 321353 when 321356 then 321355 else 321350 end) ");
            query.AppendLine(" from VH_Status s with(nolock) inner join VH_Record r with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            query.Append(WhereClause(institution, dateFrom, dateTo, option));
            // This is the same exclusion as in OCAN_SystemData, so both updates act on the same
            // set of rows.
            query.AppendLine(" and s.IsCorrect not in (321352, 321354, 321356) ");

            return new cCommand(eCommandType.TextStatement, query.ToString(), "");
        }

        private static ICommand AUD_FileCreate(int institution, string institutionDisplay, string batchYear, string batchPeriod,
            string dateFrom, string dateTo, string option)
        {
            StringBuilder query = new StringBuilder();
            // The audit row records each re-set, and the column order here must match the value
            // order appended below.
            query.Append("insert into AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            // A fresh Guid is used as AuditID, quoted as a string literal.
            query.Append(System.Guid.NewGuid());
            query.Append("',"); query.Append(600000);
            query.Append(","); query.Append(193);
            // The raw option string is stored as CareType.
            query.Append(","); query.Append(cCommonMethods.FormatVarchar(option));
            // A literal 1 fills IsReSet, and then the numeric institution is stored as InstSystem.
            query.Append(",1,"); query.Append(institution);
            query.Append(","); query.Append(cCommonMethods.FormatVarchar(institutionDisplay));
            // BatchYear is stored as an integer, while BatchPeriod and the dates are stored as
            // formatted text.
            query.Append(","); query.Append(cCommonMethods.ParseInteger(batchYear));
            query.Append(","); query.Append(cCommonMethods.FormatVarchar(batchPeriod));
            query.Append(","); query.Append(cCommonMethods.FormatVarchar(dateFrom));
            query.Append(","); query.Append(cCommonMethods.FormatVarchar(dateTo)); 
            // FileName is written as an empty literal, CreateDate comes from the server's
            // getdate(), and CoderNumber is fixed at 1.
            query.Append(",'',getdate(),1)");

            return new cCommand(eCommandType.TextStatement, query.ToString(), "");
        }

        /// <summary>
        /// Returns a where clause, beginning with " where", that callers extend with further "and"
        /// conditions. It matches the institution, the visit-date range, non-profile rows, and the
        /// AppID or AppType plus IsFileCreate pair chosen by option.
        /// </summary>
        private static string WhereClause(int institution, string dateFrom, string dateTo, string option)
        {
            string branch = "";
            string operand = "";

            StringBuilder query = new StringBuilder();
            query.Append(" where v.InstitutionNumber = "); query.Append(institution);
            query.Append(" and v.VisitDate between "); query.Append(cCommonMethods.FormatVarchar(dateFrom));
            query.Append(" and "); query.Append(cCommonMethods.FormatVarchar(dateTo));

            // Options 1, 2 and 3 map to an exact IsFileCreate value of 321343, 321342 and 321341
            // in turn; any other value matches every IsFileCreate above 321340 for AppType 600000.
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

            // AppendLine ends the clause with a line break, so the next condition a caller appends
            // starts on a new line.
            query.AppendLine($" and (r.IsProfile is null or r.IsProfile = 0) and {branch} ");
            query.AppendLine($" and s.IsFileCreate {operand} ");

            return query.ToString();
        }
    }


}
