/*
 * Writes one AUD_Purge audit row for a record of module type 700000 before its data is purged. It
 * mirrors the DAD writer's 29-column INSERT ... SELECT. Execute forwards its arguments to Command.
 * Command mixes caller values with VH_Record, VH_Visit and the newest AUD_OperationAudit row with
 * ModuleType 700000 and Operation 5. Unlike the DAD writer, BatchNumber and AbstractNumber are
 * filled with constants, not caller values. The statement reads live record rows, so it has to run
 * before those rows are deleted.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public static class cAuditPurgeIRRS
    {
        #region public static void Execute(string dateformat, long userID, string coderNo, long appID, long recordID, string hospLink, string instNo, string chartNo, string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string batPer, string fileDate, string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason, string universalEpisodeIdentifier)
        /// <summary>
        /// Returns nothing. The insert is executed and no outcome is reported back.
        /// </summary>
        public static void Execute(
            string dateformat,
            long userID, 
            string coderNo,
            long appID,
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
                    appID,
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

        #region private static ICommand Command(string dateformat, long userID, string coderNo, long appID, long recordID, string hospLink, string instNo, string chartNo, string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string batPer, string fileDate, string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason, string universalEpisodeIdentifier)
        /// <summary>
        /// Builds the INSERT ... SELECT text. Its 29 select values must stay in the same order as
        /// the 29 listed columns, because the insert maps them by position.
        /// </summary>
        private static ICommand Command(
            string dateformat,
            long userID,
            string coderNo,
            long appID,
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
            sb.Append(" insert into [AUD_Purge] ");
            sb.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
            sb.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
            sb.AppendLine(" ,[CIHIDateSent],[BatchYear],[BatchPeriod],[BatchNumber],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],UniversalEpisodeIdentifier) ");

            // ModuleType, AppID and RecordID come from the VH_Record row.
            sb.Append(" select r.AppType, r.AppID, r.RecordID, ");
            sb.Append(cCommonMethods.FormatVarchar(instNo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(chartNo));
            sb.Append(",");
            // The name passes through Left with 100, and the coder numbers through Left with 50,
            // before each is formatted by FormatVarchar.
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(patName, 100)));
            // The encounter and visit columns come from VH_Visit. DeleteUserID comes from the user
            // on the latest audit row.
            sb.Append(",v.EncounterNumber,v.EncounterSequence,v.VisitDate,v.VisitTime,a.UserID,");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(delCoder, 50)));
            sb.Append(",");
            // DeleteDate and DeleteTime share one value, the latest audit row's OperationTime.
            sb.Append("a.OperationTime,a.OperationTime,");
            sb.Append(userID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(coderNo, 50)));
            // PurgeDate and PurgeTime both take the server's current time.
            sb.Append(", getdate(), getdate(),");
            // fileDate is reformatted from the caller's dateformat first. Only a result accepted
            // by IsDate is written to CIHIDateSent; any other result writes SQL null.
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
            // Both BatchNumber and AbstractNumber receive an unquoted 0, which keeps the value
            // count at 29.
            sb.Append(",0,0,"); //there is no BatNo in IRRS
            sb.Append(cCommonMethods.FormatVarchar(isComplete));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isValid));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isFile));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isCorrect));
            // DeleteReason and UniversalEpisodeIdentifier come from the VH_Record row. The line
            // break lets the FROM clause start cleanly.
            sb.AppendLine(",r.deleteReason,r.universalEpisodeIdentifier");
            // The three top-1 derived tables are cross-joined. At most one row is inserted, and
            // none if the record is not AppType 700000, has no visit row, or has no matching audit
            // row.
            sb.AppendLine("from (select top 1 * from VH_Record where RecordID = " + recordID + " and AppType = 700000) r, ");
            sb.AppendLine(" (select top 1 * from VH_Visit where RecordID = " + recordID + ") v, ");
            // Ordering by OperationTime descending makes top 1 the most recent operation-5 audit
            // row for this record.
            sb.AppendLine("(select top 1 * from AUD_OperationAudit where RecordID = " + recordID + " and ModuleType = 700000 and Operation = 5 order by OperationTime desc) a");

            // Wraps the text as a text statement with an empty third argument.
            return new cCommand(eCommandType.TextStatement, sb.ToString(), string.Empty);
        }
        #endregion
    }
}
