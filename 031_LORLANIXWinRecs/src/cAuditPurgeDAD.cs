/*
 * Writes one audit row into AUD_Purge for a record of module type 10000 that is about to be
 * purged. It does this with a single INSERT ... SELECT statement, run through the shared
 * data-access instance. Execute hands its arguments to Command, which builds the SQL text. That
 * text mixes caller-supplied values, such as chart number, patient name, coder numbers, batch
 * fields and status flags, with values read in the same statement from VH_Record, VH_Visit and the
 * newest matching AUD_OperationAudit row. Because the statement reads those tables, it has to run
 * while the record's rows still exist, before cPurgeDAD.Execute deletes them.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public static class cAuditPurgeDAD
    {
        #region public static void Execute(string dateformat, long userID, string coderNo, long recordID, string hospLink, string instNo, string chartNo, string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string batPer, string batNo, string abstNo, string fileDate, string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason, string universalEpisodeIdentifier)
        /// <summary>
        /// Returns nothing. The insert runs as a plain statement, so the caller gets no sign of
        /// whether a row was written.
        /// </summary>
        public static void Execute(
            string dateformat,
            long userID,
            string coderNo,
            long recordID,
            string hospLink,
            string instNo,
            string chartNo,
            string patName,
            string encNo,
            string encSeq,
            string visitDate,
            string visitTime,
            string batYear,
            string batPer,
            string batNo,
            string abstNo,
            string fileDate,
            string isComplete,
            string isValid,
            string isFile,
            string isCorrect,
            string delCoder,
            string delDate,
            string delTime,
            string deleteReason,
            string universalEpisodeIdentifier)
        {
            cDataAccess.GetInstance().ExecuteStatement(
                Command(
                    dateformat,
                    userID,
                    coderNo,
                    recordID,
                    hospLink,
                    instNo,
                    chartNo,
                    patName,
                    encNo,
                    encSeq,
                    visitDate,
                    visitTime,
                    batYear,
                    batPer,
                    batNo,
                    abstNo,
                    fileDate,
                    isComplete,
                    isValid,
                    isFile,
                    isCorrect,
                    delCoder,
                    delDate,
                    delTime,
                    deleteReason,
                    universalEpisodeIdentifier));
        }
        #endregion

        #region private static ICommand Command(string dateformat, long userID, string coderNo, long recordID, string hospLink, string instNo, string chartNo, string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string batPer, string batNo, string abstNo, string fileDate, string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason, string universalEpisodeIdentifier)
        /// <summary>
        /// Builds the INSERT ... SELECT text. The insert names 29 target columns, and the select
        /// list fills them purely by position. Adding, removing or reordering an entry in either
        /// list shifts every later value into the wrong column.
        /// </summary>
        private static ICommand Command(
            string dateformat,
            long userID,
            string coderNo,
            long recordID,
            string hospLink,
            string instNo,
            string chartNo,
            string patName,
            string encNo,
            string encSeq,
            string visitDate,
            string visitTime,
            string batYear,
            string batPer,
            string batNo,
            string abstNo,
            string fileDate,
            string isComplete,
            string isValid,
            string isFile,
            string isCorrect,
            string delCoder,
            string delDate,
            string delTime,
            string deleteReason,
            string universalEpisodeIdentifier)
        {
            StringBuilder sb = new StringBuilder();
            // The column list is split over three appends. Only the last one ends the line, so the
            // first two rely on their leading spaces to stay separated.
            sb.Append(" insert into [AUD_Purge] ");
            sb.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
            sb.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
            sb.AppendLine(" ,[CIHIDateSent],[BatchYear],[BatchPeriod],[BatchNumber],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],UniversalEpisodeIdentifier) ");

            // ModuleType, AppID and RecordID are copied from the VH_Record row rather than from
            // the arguments.
            sb.Append(" select r.AppType, r.AppID, r.RecordID, ");
            sb.Append(cCommonMethods.FormatVarchar(instNo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(chartNo));
            sb.Append(",");
            // Left with 100 is applied to the name before FormatVarchar. The coder numbers below
            // get the same treatment with 50.
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(patName, 100)));
            // The encounter and visit columns come from the VH_Visit row. DeleteUserID comes from
            // the user on the latest audit row.
            sb.Append(",v.EncounterNumber,v.EncounterSequence,v.VisitDate,v.VisitTime,a.UserID,");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(delCoder, 50)));
            sb.Append(",");
            // DeleteDate and DeleteTime both receive the same OperationTime value from the audit
            // row, so one timestamp fills both columns.
            sb.Append("a.OperationTime,a.OperationTime,");
            // The numeric userID is appended unquoted as PurgeUserID.
            sb.Append(userID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(coderNo, 50)));
            // PurgeDate and PurgeTime both get the database server's current time from getdate(),
            // not a client clock.
            sb.Append(", getdate(), getdate(),");
            // fileDate is first rewritten from the caller's dateformat into the database format.
            // Only if IsDate accepts the result is it written as a string into CIHIDateSent;
            // otherwise the literal null goes in.
            fileDate = cCommonMethods.FormatSystemDateBaseFormat(dateformat, fileDate);
            if (cCommonMethods.IsDate(fileDate))
            {
                sb.Append(cCommonMethods.FormatVarchar(fileDate));
            }
            else
            {
                sb.Append("null");
            }

            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(batYear));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(batPer));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(batNo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(abstNo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isComplete));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isValid));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isFile));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isCorrect));
            // DeleteReason and UniversalEpisodeIdentifier are taken from the VH_Record row. This
            // line also ends the select list, so the FROM clause starts on a new line.
            sb.AppendLine(",r.deleteReason,r.universalEpisodeIdentifier");
            // Three single-row derived tables are joined with commas, which makes a cross join.
            // With top 1 on each, at most one row is inserted. If any of the three finds no row,
            // for instance when the record is not of AppType 10000, nothing is inserted.
            sb.AppendLine("from (select top 1 * from VH_Record where RecordID = " + recordID + " and AppType = 10000) r, ");
            sb.AppendLine(" (select top 1 * from VH_Visit where RecordID = " + recordID + ") v, ");
            // Only the newest audit row with ModuleType 10000 and Operation 5 is used, picked by
            // ordering on OperationTime descending.
            sb.AppendLine("(select top 1 * from AUD_OperationAudit where RecordID = " + recordID + " and ModuleType = 10000 and Operation = 5 order by OperationTime desc) a");

            // The text is wrapped as a text statement. Its third argument is an empty string.
            return new cCommand(eCommandType.TextStatement, sb.ToString(), string.Empty);
        }
        #endregion
    }
}
