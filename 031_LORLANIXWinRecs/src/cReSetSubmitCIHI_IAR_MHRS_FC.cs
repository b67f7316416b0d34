/*
 * Resets the file-creation state of records for one institution and visit-date range, then logs
 * the reset in an audit table. Commands builds five update statements and one insert, and Execute
 * passes them to cDataAccess.ExecuteStatements in a single call. Every update shares WhereClause,
 * which filters on aliases r and v, then adds its own condition on status alias s. The audit row
 * is inserted however many rows the updates touch.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static  class cReSetSubmitCIHI_IAR_MHRS_FC
    {
        public static void Execute(int institution,  string institutionDisplay,  string batchYear, string batchPeriod, string dateFrom, string dateTo)
        {
            cDataAccess.GetInstance().ExecuteStatements(Commands(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo));
        } //Execute()

        private static LORLANIX.ClassInterfaces.ICommands Commands(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
        {
            // VH_Status_Correct moves rows from 312743 to 312742, neither of which is the 312741
            // filter used by the other updates, so its place in this order does not change which
            // rows they touch.
            var cmds = new cCommands();

            cmds.Include(VH_Status_File(institution, dateFrom, dateTo));
            cmds.Include(VH_Status_Correct(institution, dateFrom, dateTo));
            cmds.Include(MHRS_Abstract(institution, dateFrom, dateTo));
            cmds.Include(MHRS_SecAA(institution, dateFrom, dateTo));
            cmds.Include(MHRS_Medication(institution, dateFrom, dateTo));
            cmds.Include(AUD_FileCreate(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo));
            
            return cmds;
        } //Commands()

        private static LORLANIX.ClassInterfaces.ICommand VH_Status_File(int institution, string dateFrom, string dateTo)
        {
            var sqlWhere = new StringBuilder();

            sqlWhere.Append(" update s set s.IsFileCreate = 312731 ");
            sqlWhere.Append(" from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sqlWhere.Append(WhereClause(institution, dateFrom, dateTo));

            // The status condition comes after WhereClause because that clause begins with where,
            // so every extra condition must begin with and.
            sqlWhere.Append(" and s.IsCorrect = 312741 ");

            return new cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sqlWhere.ToString());
        } //VH_Status_File()

        private static LORLANIX.ClassInterfaces.ICommand VH_Status_Correct(int institution, string dateFrom, string dateTo)
        {
            var sqlWhere = new StringBuilder();

            // Touches only rows currently at 312743, so running the reset again finds none left at
            // that code for this range.
            sqlWhere.Append(" update s set s.IsCorrect = 312742 ");
            sqlWhere.Append(" from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sqlWhere.Append(WhereClause(institution, dateFrom, dateTo));
            sqlWhere.Append(" and s.IsCorrect = 312743 ");

            return new cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sqlWhere.ToString());
        } //Status()

        private static LORLANIX.ClassInterfaces.ICommand MHRS_Abstract(int institution, string dateFrom, string dateTo)
        {
            var sqlWhere = new StringBuilder();

            // Clears batch year and period on the abstracts of the same records, those at
            // IsCorrect 312741.
            sqlWhere.Append(" update a set a.BatchYear = null, a.BatchPeriod = null ");
            sqlWhere.Append(" from MHRS_Abstract a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sqlWhere.Append(WhereClause(institution,  dateFrom, dateTo));
            sqlWhere.Append(" and s.IsCorrect = 312741 ");

            return new cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sqlWhere.ToString());
        } //Abstract()

        private static LORLANIX.ClassInterfaces.ICommand MHRS_SecAA(int institution, string dateFrom, string dateTo)
        {
            var sqlWhere = new StringBuilder();

            sqlWhere.Append(" update a set a.X2 = 300052 ");
            sqlWhere.Append(" from MHRS_SecAA a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sqlWhere.Append(WhereClause(institution,  dateFrom, dateTo));
            sqlWhere.Append(" and s.IsCorrect = 312741 ");

            return new cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sqlWhere.ToString());
        } //SecAA()

        private static LORLANIX.ClassInterfaces.ICommand MHRS_Medication(int institution, string dateFrom, string dateTo)
        {
            var sqlWhere = new StringBuilder();

            // Medication rows get the same X2 value as MHRS_SecAA rows and also have IsFile set to
            // 0.
            sqlWhere.Append(" update a set a.X2 = 300052, a.IsFile = 0 ");
            sqlWhere.Append(" from MHRS_Medication a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sqlWhere.Append(WhereClause(institution, dateFrom, dateTo));
            sqlWhere.Append(" and s.IsCorrect = 312741 ");

            return new cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sqlWhere.ToString());
        } //Medication()

        private static LORLANIX.ClassInterfaces.ICommand AUD_FileCreate(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
        {
            var sqlWhere = new StringBuilder();

            // Column list order must match the values below: AuditID a new GUID, AppType 300000,
            // FileType 198, CareType empty, IsReSet 1, InstSystem the numeric institution,
            // InstNumber the display text, BatchYear as an integer, then period, both dates, an
            // empty FileName, server time and CoderNumber 1.
            sqlWhere.Append("insert into AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            // A fresh GUID per call, so each reset leaves its own audit row.
            sqlWhere.Append(System.Guid.NewGuid());
            sqlWhere.Append("',");
            sqlWhere.Append(300000);
            sqlWhere.Append(",");
            sqlWhere.Append(198);  //MHRS
            sqlWhere.Append(",'',1,");
            sqlWhere.Append(institution);
            sqlWhere.Append(",");
            sqlWhere.Append(cCommonMethods.FormatVarchar(institutionDisplay));
            sqlWhere.Append(",");
            sqlWhere.Append(cCommonMethods.ParseInteger(batchYear));  
            sqlWhere.Append(",");
            sqlWhere.Append(cCommonMethods.FormatVarchar(batchPeriod));
            sqlWhere.Append(",");
            sqlWhere.Append(cCommonMethods.FormatVarchar(dateFrom));
            sqlWhere.Append(",");
            sqlWhere.Append(cCommonMethods.FormatVarchar(dateTo));
            sqlWhere.Append(",'',getdate(),1)");

            return new cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sqlWhere.ToString());
        } 

        /// <summary>
        /// Callers must alias VH_Record as r and VH_Visit as v, since this clause refers to both;
        /// between includes both end dates.
        /// </summary>
        private static string WhereClause(int institution, string dateFrom, string dateTo)
        {
            var sqlWhere = new StringBuilder();

            sqlWhere.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");  //User selects institution, batch period, clinic year.
            sqlWhere.Append(" and v.InstitutionNumber = ");
            sqlWhere.Append(institution);
            sqlWhere.Append(" and v.VisitDate between ");
            sqlWhere.Append(cCommonMethods.FormatVarchar(dateFrom));
            sqlWhere.Append(" and ");
            sqlWhere.Append(cCommonMethods.FormatVarchar(dateTo));

            return sqlWhere.ToString();
        }
    }
}
