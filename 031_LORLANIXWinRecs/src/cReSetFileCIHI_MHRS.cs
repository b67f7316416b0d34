/*
 * Re-sets an MHRS batch period for one institution by queuing six SQL statements into one
 * ICommands batch. Five of them are updates that share one filter: not a profile, AppType 300000,
 * the institution number, and VisitDate between DateFrom and DateTo, plus an IsCorrect status
 * code. The sixth writes an audit row for the reset. Execute builds the batch with Commands and
 * passes it to ExecuteStatements; no settings are validated here, so the institution and dates are
 * used as given.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cReSetFileCIHI_MHRS
    {
        public static void Execute(IFileSettings fileSettings)
        {
            // Runs the whole batch through the shared cDataAccess instance; nothing is returned to
            // say how many rows changed.
            cDataAccess.GetInstance().ExecuteStatements(Commands(fileSettings));
        }

        static ICommands Commands(IFileSettings fileSettings)
        {
            // Statements are queued in this order. VH_Status_Correct only moves rows from
            // IsCorrect 312743 to 312742, and the later updates select rows at 312741. Its
            // position therefore does not change which rows those later updates touch.
            ICommands commands = new cCommands();

            commands.Include(VH_Status_File(fileSettings));
            commands.Include(VH_Status_Correct(fileSettings));
            commands.Include(MHRS_Abstract(fileSettings));
            commands.Include(MHRS_SecAA(fileSettings));
            commands.Include(MHRS_Medication(fileSettings));
            commands.Include(AUD_FileCreate(fileSettings));

            return commands;
        }

        static ICommand VH_Status_File(IFileSettings fileSettings)
        {
            var sb = new StringBuilder();

            // Sets IsFileCreate to 312731 on status rows whose IsCorrect is 312741 within the
            // institution and visit-date range. The same joins and where clause recur in the three
            // MHRS updates below.
            sb.Append(" update s set s.IsFileCreate = 312731 ");
            sb.Append(" from VH_Record r  with(nolock) inner join VH_Status s  with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sb.Append(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");
            sb.Append(" and s.IsCorrect = 312741 and v.InstitutionNumber = ");
            // The institution goes in as a bare number from ParseLong, and the dates go in through
            // FormatVarchar. The SQL between test includes both end dates.
            sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and v.VisitDate between ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        static ICommand VH_Status_Correct(IFileSettings fileSettings)
        {
            var sb = new StringBuilder();

            // Moves status rows from IsCorrect 312743 to 312742. Unlike the other updates, it
            // leaves rows at 312741 alone.
            sb.Append(" update s set s.IsCorrect = 312742 ");
            sb.Append(" from VH_Record r  with(nolock) inner join VH_Status s  with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sb.Append(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");
            sb.Append(" and s.IsCorrect = 312743 and v.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and v.VisitDate between ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        static ICommand MHRS_Abstract(IFileSettings fileSettings)
        {
            var sb = new StringBuilder();

            // Clears BatchYear and BatchPeriod on the abstracts of the matched records.
            sb.Append(" update a set a.BatchYear = null, a.BatchPeriod = null ");
            sb.Append(" from MHRS_Abstract a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sb.Append(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");
            sb.Append(" and s.IsCorrect = 312741 and v.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and v.VisitDate between ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        static ICommand MHRS_SecAA(IFileSettings fileSettings)
        {
            var sb = new StringBuilder();

            // Sets X2 to 300052 on the matched MHRS_SecAA rows. MHRS_Medication below sets the
            // same value and also sets IsFile to 0.
            sb.Append(" update a set a.X2 = 300052 ");
            sb.Append(" from MHRS_SecAA a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sb.Append(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");
            sb.Append(" and s.IsCorrect = 312741 and v.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and v.VisitDate between ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        static ICommand MHRS_Medication(IFileSettings fileSettings)
        {
            var sb = new StringBuilder();

            sb.Append(" update a set a.X2 = 300052, a.IsFile = 0 ");
            sb.Append(" from MHRS_Medication a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sb.Append(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");
            sb.Append(" and s.IsCorrect = 312741 and v.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and v.VisitDate between ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        static ICommand AUD_FileCreate(IFileSettings fileSettings)
        {
            var sb = new StringBuilder();

            // The audit row is one insert whose value list is built by appending in sequence.
            // Adding a column to the list, or moving one, needs a matching append at the same
            // position in the values. Guid.NewGuid gives each run a new AuditID, and getdate() is
            // evaluated on the database server when the insert runs.
            sb.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            sb.Append(Guid.NewGuid());
            sb.Append("',");
            sb.Append(300000);
            sb.Append(",");
            sb.Append(197);
            sb.Append(",'',1,");
            // Settings are formatted two ways: ParseLong for numeric settings and FormatVarchar
            // for the others.
            sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchYear]));
            sb.Append(",");
            sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.BatchPeriod]));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchClosed]));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            sb.Append(",'',getdate(),1)");

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
