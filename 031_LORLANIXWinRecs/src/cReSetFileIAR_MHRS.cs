/*
 * Finds the latest correction-or-submission timestamp for one institution's records in a
 * visit-date range, then updates the status and correction columns of the records whose timestamp
 * equals a chosen reset date. cCheckReSetFileIAR_MHRS validates the settings, runs a single
 * aggregate query and passes the result back through lastFileDate. cReSetFileIAR_MHRS builds one
 * UPDATE that uses the same joins, filters and timestamp expression, matched against the
 * ResetSubmissionDate setting.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cCheckReSetFileIAR_MHRS
    {
        public static bool Execute(IFileSettings fileSettings, out string lastFileDate)
        {
            lastFileDate = "";
            // A zero institution number or an unparseable date bound returns false before any
            // query runs, leaving lastFileDate empty.
            if (cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]) == 0 ||
                !cCommonMethods.IsDate(fileSettings[eFileSetting.DateFrom]) ||
                !cCommonMethods.IsDate(fileSettings[eFileSetting.DateTo]))
            {
                return false;
            }

            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(fileSettings));
            using (dataSet)
            {
                // A null result or an empty table shows the information message and returns false.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Information, "There are no records to re-set in this batch period");
                    return false;
                }

                // The query is an aggregate with no GROUP BY, so it yields one row with one
                // column.
                lastFileDate = dataSet.Tables[0].Rows[0][0].ToString();

                // When no record matches, max is NULL and isnull turns it into an empty string, so
                // this branch returns false without showing a message.
                if (string.IsNullOrEmpty(lastFileDate))
                {
                    lastFileDate = "";
                    return false;
                }

                return true;
            }
        }

        private static ICommand Command(IFileSettings fileSettings)
        {
            StringBuilder sb = new StringBuilder();

            // Each record's timestamp is its correction date and time when the correction date
            // parses, otherwise its submission date and time; style 120 formats the maximum as
            // yyyy-mm-dd hh:mi:ss.
            sb.Append(" select  isnull(convert(varchar(20), max((case when isdate(DateCorrectedToCCIM) = 1 then cast(DateCorrectedToCCIM + ' ' + TimeCorrectedToCCIM as datetime) ");
            sb.Append(" else cast(DateSubmittedToCCIM + ' ' +  TimeSubmittedToCCIM as datetime) end)), 120), '') ");
            sb.Append(" from VH_Record r with(nolock) inner join MHRS_IAR_CCIM s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sb.Append(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");
            sb.Append(" and s.IAR_CCIM_IsSubmitted = 312912 ");
            sb.Append(" and v.InstitutionNumber = ");
            // The institution is inlined as a number, while FormatVarchar renders the date bounds
            // as SQL text.
            sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and v.VisitDate between ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            // Rows where neither date parses are excluded, so the date part chosen by the case
            // expression is always a valid date.
            sb.Append(" and (isdate(DateCorrectedToCCIM) = 1 or isdate(DateSubmittedToCCIM) = 1) ");

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
    }

    internal static class cReSetFileIAR_MHRS
    {
        public static void Execute(IFileSettings fileSettings)
        {
            // The single UPDATE runs as a one-item command collection.
            cDataAccess.GetInstance().ExecuteStatements(Commands(fileSettings));
        }

        private static ICommands Commands(IFileSettings fileSettings)
        {
            cCommands commands = new cCommands();

            ((ICommands)commands).Include(command(fileSettings));

            return commands;
        }

        private static ICommand command(IFileSettings fileSettings)
        {
            StringBuilder sb = new StringBuilder();

            // SQL Server evaluates every SET expression against the pre-update row. Rows whose
            // correction code was 312921 get submitted code 312911 and blank correction date and
            // time. All other rows keep 312912 and have the submission date and time copied into
            // the correction columns.
            sb.AppendLine("update s set s.IAR_CCIM_IsSubmitted = (case when IAR_CCIM_IsCorrected = 312921 then 312911 else 312912 end),  ");
            sb.AppendLine("    IAR_CCIM_IsCorrected = (case when IAR_CCIM_IsCorrected = 312923 then 312922 else IAR_CCIM_IsCorrected end), ");
            sb.AppendLine("    DateCorrectedToCCIM = (case when IAR_CCIM_IsCorrected = 312921 then '' else DateSubmittedToCCIM end), ");
            sb.AppendLine("    TimeCorrectedToCCIM = (case when IAR_CCIM_IsCorrected = 312921 then '' else TimeSubmittedToCCIM end) ");
            sb.AppendLine("from VH_Record r  with(nolock) ");
            sb.AppendLine("    inner join MHRS_IAR_CCIM s with(nolock) on r.RecordID = s.RecordID ");
            sb.AppendLine("    inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sb.AppendLine("where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");
            // These filters match the check query's filters.
            sb.AppendLine($"    and s.IAR_CCIM_IsSubmitted = 312912 and v.InstitutionNumber = {cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem])} ");
            sb.AppendLine($"    and v.VisitDate between {cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom])} and {cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo])}");
            // Only rows whose computed timestamp equals ResetSubmissionDate are updated, using the
            // same expression that the check query takes the maximum of.
            sb.AppendLine("    and (case when isdate(DateCorrectedToCCIM) = 1 then cast(DateCorrectedToCCIM + ' ' +  TimeCorrectedToCCIM as datetime) ");
            sb.AppendLine($"              else cast(DateSubmittedToCCIM + ' ' +  TimeSubmittedToCCIM as datetime) end) = {cCommonMethods.FormatVarchar(fileSettings[eFileSetting.ResetSubmissionDate])}");

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

    }
}
