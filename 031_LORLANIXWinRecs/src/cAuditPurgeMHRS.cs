/*
 * Writes one AUD_Purge audit row for an MHRS record, where AppType and ModuleType are 300000.
 * Execute builds a single INSERT ... SELECT with Command and hands it to the shared cDataAccess
 * instance. Some values come from the caller as literals: institution, chart, name, coders, batch
 * fields, status flags and file date. The module type, IDs, encounter and visit values, delete
 * reason and episode identifier are read from the database rows for recordID. Because the
 * statement reads VH_Record and VH_Visit, it only has an effect while those rows exist, that is,
 * before cPurgeMHRS deletes them.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    public static class cAuditPurgeMHRS
    {
        public static void Execute
       (string dateformat, long userID, string coderNo, long appID, long recordID,
        string hospLink, string instNo, string chartNo, string patName, string encNo, string encSeq,
        string visitDate, string visitTime, string batYear, string batPer, string fileDate,
        string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason,
        string universalEpisodeIdentifier)
        {
            cDataAccess.GetInstance().ExecuteStatement(
                Command(dateformat, userID, coderNo, appID, recordID, hospLink, instNo, chartNo, patName, encNo, encSeq, visitDate, visitTime, batYear, batPer, fileDate, 
                isComplete, isValid, isFile, isCorrect, delCoder, delDate, delTime, deleteReason, universalEpisodeIdentifier));
        }

        /// <summary>
        /// INSERT ... SELECT matches values to columns by position, so this select list must keep
        /// the order of the 29 insert columns. For example, r.AppType fills ModuleType, patName
        /// fills FullName, a.UserID fills DeleteUserID and userID fills PurgeUserID.
        /// </summary>
        private static ClassInterfaces.ICommand Command(
        string dateformat, long userID, string coderNo, long appID, long recordID,
        string hospLink, string instNo, string chartNo, string patName, string encNo, string encSeq,
        string visitDate, string visitTime, string batYear, string batPer, string fileDate,
        string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason,
        string universalEpisodeIdentifier)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" insert into [AUD_Purge] ");
            sb.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
            sb.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
            sb.AppendLine(" ,[CIHIDateSent],[BatchYear],[BatchPeriod],[BatchNumber],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],UniversalEpisodeIdentifier) ");
            sb.Append(" select r.AppType, r.AppID, r.RecordID, ");
            sb.Append(cCommonMethods.FormatVarchar(instNo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(chartNo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(patName, 100)));
            sb.Append(",v.EncounterNumber,v.EncounterSequence,v.VisitDate,v.VisitTime,a.UserID,");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(delCoder, 50)));
            sb.Append(",");
            // DeleteDate and DeleteTime both receive the same OperationTime from audit row a.
            sb.Append("a.OperationTime,a.OperationTime,");
            sb.Append(userID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(coderNo, 50)));
            // PurgeDate and PurgeTime both take getdate(), which is the database server's clock
            // when the statement runs.
            sb.Append(", getdate(), getdate(),");

            // fileDate is first converted using the dateformat pattern. Only a result that IsDate
            // accepts goes into CIHIDateSent; anything else stores SQL null.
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
            // BatchNumber and AbstractNumber are fixed at 0 for this module.
            sb.Append(",0,0,");
            sb.Append(cCommonMethods.FormatVarchar(isComplete));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isValid));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isFile));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isCorrect));
            sb.AppendLine(",r.deleteReason,r.universalEpisodeIdentifier");

            // The three derived tables are joined with commas, and each yields at most one row.
            // One row is inserted only when the record, a visit and an audit row with Operation 5
            // all exist. If any of them is missing, the SELECT is empty and nothing is written.
            sb.AppendLine($"from (select top 1 * from VH_Record where RecordID = {recordID} and AppType = 300000) r, ");
            sb.AppendLine($" (select top 1 * from VH_Visit where RecordID = {recordID}) v, ");
            // Ordering by OperationTime descending makes a the newest matching audit row.
            sb.AppendLine($"(select top 1 * from AUD_OperationAudit where RecordID = {recordID} and ModuleType = 300000 and Operation = 5 order by OperationTime desc) a");

            return new cCommand(ClassInterfaces.eCommandType.TextStatement, sb.ToString());
        }
    }
}
