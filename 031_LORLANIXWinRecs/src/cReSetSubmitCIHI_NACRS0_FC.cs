/*
 * Re-sets a submitted batch for one institution and admission-date range by handing three SQL
 * statements to the data access layer in a single ExecuteStatements call. Commands queues them in
 * a fixed order: an update to VH_Status, an update to NACRS_Abstract, and an insert into
 * AUD_FileCreate. Both updates append the same filter from WhereClause. The insert records the
 * re-set with a new GUID and the server's current time.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs;

/// <summary>Re-set submit CIHI_ NACRS_0  file create.</summary>
internal static class cReSetSubmitCIHI_NACRS0_FC
{

    /// <summary>Execute.</summary>
    public static void Execute(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
    {
        // This method does no validation of its own, and every argument goes into the SQL text as
        // given.
        cDataAccess.GetInstance().ExecuteStatements(Commands(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo));
    }

    // Build the commands.
    private static ICommands Commands(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
    {
        cCommands commands = new cCommands();
        // The commands are included in this order, so the status update is queued before the
        // abstract update and the audit insert.
        commands.Include(VH_Status(institution, dateFrom, dateTo));
        commands.Include(NACRS_Abstract(institution, dateFrom, dateTo));
        commands.Include(AUD_FileCreate(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo));
        return commands;
    }

    // The VH_Status table.
    private static ICommand VH_Status(int institution, string dateFrom, string dateTo)
    {
        StringBuilder sql = new StringBuilder();
        // Matching rows move from IsLiteSubmit 4551, which WhereClause requires, to 4550, and
        // IsCorrect and IsFileCreate are set to 4011 and 4001.
        sql.Append(" update s set IsCorrect = 4011, IsFileCreate = 4001, IsLiteSubmit = 4550 ");
        sql.Append(" from VH_Status s with(nolock) inner join VH_Record r with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
        sql.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
        sql.Append(WhereClause(institution, dateFrom, dateTo));
        return new cCommand(eCommandType.TextStatement, (sql.ToString()), string.Empty);
    }

    // The NACRS_Abstract table.
    private static ICommand NACRS_Abstract(int institution, string dateFrom, string dateTo)
    {
        StringBuilder sql = new StringBuilder();
        // Both batch fields are set to null, so the abstract no longer carries the batch year and
        // period it had.
        sql.Append("update a set BatchYear = null, BatchPeriod = null ");
        sql.Append(" from NACRS_Abstract a with(nolock) inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID ");
        sql.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
        sql.Append(WhereClause(institution, dateFrom, dateTo));
        return new cCommand(eCommandType.TextStatement, (sql.ToString()), string.Empty);
    }

    // The AUD_FileCreate table.
    private static ICommand AUD_FileCreate(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
    {
        StringBuilder sql = new StringBuilder();
        // The values follow the fourteen listed columns in order: GUID, 30000, 155, an empty
        // CareType, 1 for IsReSet, the institution number into InstSystem, the display text into
        // InstNumber, batch year and period, the two dates, an empty FileName, getdate() and a
        // coder number of 1.
        sql.Append("insert into AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
        // The GUID is appended in its default hyphenated text form, between the single quotes
        // written around it.
        sql.Append(Guid.NewGuid());
        sql.Append("',");
        sql.Append((30000));
        sql.Append(",");
        sql.Append((155));
        sql.Append(",");
        sql.Append(cCommonMethods.FormatVarchar(""));
        sql.Append(",1,");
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
        return new cCommand(eCommandType.TextStatement, (sql.ToString()), string.Empty);
    }

    // The where clause.
    private static string WhereClause(int institution, string dateFrom, string dateTo)
    {
        // The statements that append this text must define the aliases r, s, v and m, as both
        // updates do. Its inclusive date range works as in the check query.
        StringBuilder sql = new StringBuilder();
        sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
        sql.Append(" and s.IsLiteSubmit = 4551 ");
        sql.Append(" and m.AmCareGroup in ('CL', 'OT', 'DI') ");
        sql.Append(" and v.InstitutionNumber = ");
        sql.Append(institution);
        sql.Append(" and v.AdmitDate between ");
        sql.Append(cCommonMethods.FormatVarchar(dateFrom));
        sql.Append(" and ");
        sql.Append(cCommonMethods.FormatVarchar(dateTo));
        return sql.ToString();
    }
}
