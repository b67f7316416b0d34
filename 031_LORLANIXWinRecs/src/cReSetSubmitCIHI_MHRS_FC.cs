/*
 * Resets an MHRS submission for one institution and visit-date range by running a batch of SQL
 * text statements through the data layer, then writes an audit row marking the reset. Commands
 * builds the statements in a fixed order: two VH_Status updates, then updates on the abstract,
 * section AA and medication rows, then the AUD_FileCreate insert. Every update shares WhereClause,
 * which limits rows to non-profile MHRS records of the institution whose visit date falls in the
 * range.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cReSetSubmitCIHI_MHRS_FC
    {
        /// <summary>
        /// Inputs are not checked here, so a zero institution or a bad date string reaches the
        /// database as given.
        /// </summary>
        public static void Execute(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
        {
            cDataAccess.GetInstance().ExecuteStatements(Commands(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo));
        }

        private static ICommands Commands(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
        {
            cCommands commands = new cCommands();
            // The second status update only moves IsCorrect 312743 to 312742. The rows the next
            // three updates select by IsCorrect 312741 are therefore the same before and after it,
            // and none of the updates filters on IsFileCreate.
            commands.Include(VH_Status_File(institution, dateFrom, dateTo));
            commands.Include(VH_Status_Correct(institution, dateFrom, dateTo));
            commands.Include(MHRS_Abstract(institution, dateFrom, dateTo));
            commands.Include(MHRS_SecAA(institution, dateFrom, dateTo));
            commands.Include(MHRS_Medication(institution, dateFrom, dateTo));
            // The audit insert is queued even when the updates match no rows.
            commands.Include(AUD_FileCreate(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo));
            return commands;
        }

        private static ICommand VH_Status_File(int institution, string dateFrom, string dateTo)
        {
            StringBuilder sql = new StringBuilder();
            // Only status rows with IsCorrect 312741 get their IsFileCreate value changed.
            sql.Append(" update s set s.IsFileCreate = 312731 ");
            sql.Append(" from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sql.Append(WhereClause(institution, dateFrom, dateTo));
            sql.Append(" and s.IsCorrect = 312741 ");
            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        private static ICommand VH_Status_Correct(int institution, string dateFrom, string dateTo)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" update s set s.IsCorrect = 312742 ");
            sql.Append(" from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sql.Append(WhereClause(institution, dateFrom, dateTo));
            sql.Append(" and s.IsCorrect = 312743 ");
            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        private static ICommand MHRS_Abstract(int institution, string dateFrom, string dateTo)
        {
            StringBuilder sql = new StringBuilder();
            // Nulls the abstract's BatchYear and BatchPeriod for the same IsCorrect 312741 rows
            // whose file flag was changed above.
            sql.Append(" update a set a.BatchYear = null, a.BatchPeriod = null ");
            sql.Append(" from MHRS_Abstract a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sql.Append(WhereClause(institution, dateFrom, dateTo));
            sql.Append(" and s.IsCorrect = 312741 ");
            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        private static ICommand MHRS_SecAA(int institution, string dateFrom, string dateTo)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" update a set a.X2 = 300052 ");
            sql.Append(" from MHRS_SecAA a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sql.Append(WhereClause(institution, dateFrom, dateTo));
            sql.Append(" and s.IsCorrect = 312741 ");
            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        private static ICommand MHRS_Medication(int institution, string dateFrom, string dateTo)
        {
            StringBuilder sql = new StringBuilder();
            // Medication rows get the same X2 value as section AA, and also have IsFile set to 0.
            sql.Append(" update a set a.X2 = 300052, a.IsFile = 0 ");
            sql.Append(" from MHRS_Medication a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sql.Append(WhereClause(institution, dateFrom, dateTo));
            sql.Append(" and s.IsCorrect = 312741 ");
            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        private static ICommand AUD_FileCreate(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
        {
            StringBuilder sql = new StringBuilder();
            // Values are appended by position, so the column list must stay in step with them.
            // AuditID gets a new GUID, AppType 300000, FileType 197, CareType an empty string and
            // IsReSet 1. InstSystem gets the institution number and InstNumber the display string,
            // followed by batch year, period, both dates, an empty FileName, the server time and
            // CoderNumber 1.
            sql.Append("insert into AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            // The GUID is written in its default hyphenated form inside the quote opened above.
            sql.Append(Guid.NewGuid());
            sql.Append("',");
            sql.Append(300000);//MHRS
            sql.Append(",");
            sql.Append(197);//CIHI
            sql.Append(",'',1,");
            sql.Append(institution);
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(institutionDisplay));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(batchYear));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(batchPeriod));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(dateFrom));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(dateTo));
            sql.Append(",'',getdate(),1)");
            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        private static string WhereClause(int institution, string dateFrom, string dateTo)
        {
            StringBuilder sql = new StringBuilder();
            // SQL BETWEEN includes both end dates, so visits on dateFrom and dateTo are both
            // reset.
            sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");//300000
            sql.Append(" and v.InstitutionNumber = ");
            sql.Append(institution);
            sql.Append(" and v.VisitDate between ");
            // Dates are quoted through FormatVarchar, while the integer institution is appended as
            // is.
            sql.Append(cCommonMethods.FormatVarchar(dateFrom));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(dateTo));
            return sql.ToString();
        }
    }
}
