/*
 * Writes one audit row into AUD_Purge for a single record. Execute asks Command for one INSERT ...
 * SELECT text statement and runs it through the data-access instance. Command mixes values from
 * the caller with values the database reads from VH_Record, VH_Visit and AUD_OperationAudit for
 * the same recordID when the statement runs. Those rows must still exist when this runs, because
 * the purge classes in this document delete VH_Record and VH_Visit rows by RecordID. If any of the
 * three lookups finds no row, the statement inserts nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Summary description for cAuditPurgeOCAN.
    /// </summary>
    public static class cAuditPurgeOCAN
    {
        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="dateformat">dateformat</param>
        /// <param name="userID">userID</param>
        /// <param name="coderNo">coderNo</param>
        /// <param name="appID">appID</param>
        /// <param name="recordID">recordID</param>
        /// <param name="hospLink">hospLink</param>
        /// <param name="instNo">instNo</param>
        /// <param name="chartNo">chartNo</param>
        /// <param name="patName">patName</param>
        /// <param name="encNo">encNo</param>
        /// <param name="encSeq">encSeq</param>
        /// <param name="visitDate">visitDate</param>
        /// <param name="visitTime">visitTime</param>
        /// <param name="batYear">batYear</param>
        /// <param name="batPer">batPer</param>
        /// <param name="abstNo">abstNo</param>
        /// <param name="fileDate">fileDate</param>
        /// <param name="isComplete">isComplete</param>
        /// <param name="isValid">isValid</param>
        /// <param name="isFile">isFile</param>
        /// <param name="isCorrect">isCorrect</param>
        /// <param name="delCoder">delCoder</param>
        /// <param name="delDate">delDate</param>
        /// <param name="delTime">delTime</param>
        /// <param name="deleteReason">deleteReason</param>
        /// <param name="universalEpisodeIdentifier">universalEpisodeIdentifier</param>
        public static void Execute(string dateformat, long userID, string coderNo, long appID, long recordID, string hospLink, string instNo, string chartNo,
            string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string batPer, string abstNo, string fileDate,
            string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason, string universalEpisodeIdentifier)
        {
            // The statement is sent as plain text with no parameters, so Command has already
            // embedded every value in the SQL string.
            IDataAccess dataAccess = cDataAccess.GetInstance();

            // Nothing is returned, so the caller cannot tell from here whether a row was actually
            // inserted.
            dataAccess.ExecuteStatement(Command(dateformat, userID, coderNo, appID, recordID, hospLink, instNo, chartNo, patName, encNo, encSeq, visitDate, 
                visitTime, batYear, batPer, abstNo, fileDate, isComplete, isValid, isFile, isCorrect, delCoder, delDate, delTime, deleteReason, universalEpisodeIdentifier));
        }
        /// <summary>
        /// Command
        /// </summary>
        /// <param name="dateformat">dateformat</param>
        /// <param name="userID">userID</param>
        /// <param name="coderNo">coderNo</param>
        /// <param name="appID">appID</param>
        /// <param name="recordID">recordID</param>
        /// <param name="hospLink">hospLink</param>
        /// <param name="instNo">instNo</param>
        /// <param name="chartNo">chartNo</param>
        /// <param name="patName">patName</param>
        /// <param name="encNo">encNo</param>
        /// <param name="encSeq">encSeq</param>
        /// <param name="visitDate">visitDate</param>
        /// <param name="visitTime">visitTime</param>
        /// <param name="batYear">batYear</param>
        /// <param name="batPer">batPer</param>
        /// <param name="abstNo">abstNo</param>
        /// <param name="fileDate">fileDate</param>
        /// <param name="isComplete">isComplete</param>
        /// <param name="isValid">isValid</param>
        /// <param name="isFile">isFile</param>
        /// <param name="isCorrect">isCorrect</param>
        /// <param name="delCoder">delCoder</param>
        /// <param name="delDate">delDate</param>
        /// <param name="delTime">delTime</param>
        /// <param name="deleteReason">deleteReason</param>
        /// <param name="universalEpisodeIdentifier">universalEpisodeIdentifier</param>
        private static ICommand Command(string dateformat, long userID, string coderNo, long appID, long recordID, string hospLink, string instNo,
            string chartNo, string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string batPer, string abstNo,
            string fileDate, string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason, string universalEpisodeIdentifier)
        {
            // The SELECT values are appended in the same order as the 29 columns listed in the
            // INSERT. Any column added, removed or moved must be matched at the same position in
            // the value list, or values land in the wrong columns.
            StringBuilder sb = new StringBuilder();

            // The column list is split over several Append calls. AppendLine is used only at its
            // end and after the value list, so the FROM clause starts on a new line.
            sb.Append(" insert into [AUD_Purge] ");
            sb.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
            sb.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
            sb.AppendLine(" ,[CIHIDateSent],[BatchYear],[BatchPeriod],[BatchNumber],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],UniversalEpisodeIdentifier) ");
            // ModuleType is filled from r.AppType, and AppID and RecordID also come from the
            // record row, not from the appID and recordID arguments.
            sb.Append(" select r.AppType, r.AppID, r.RecordID, ");
            sb.Append(cCommonMethods.FormatVarchar(instNo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(chartNo));
            sb.Append(",");
            // The name goes through cCommonMethods.Left with 100, and the two coder values later
            // use 50, before FormatVarchar embeds them in the SQL.
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(patName, 100)));
            // The encounter number, sequence, visit date and visit time are read from the VH_Visit
            // row. DeleteUserID is a.UserID from the newest matching operation-audit row.
            sb.Append(",v.EncounterNumber,v.EncounterSequence,v.VisitDate,v.VisitTime,a.UserID,"); //delete
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(delCoder, 50)));
            sb.Append(",");
            // The same a.OperationTime value fills both DeleteDate and DeleteTime, so both columns
            // hold the full timestamp.
            sb.Append("a.OperationTime,a.OperationTime,"); //delete datetime
            // userID is a long, so it is appended as bare digits into PurgeUserID with no quoting.
            sb.Append(userID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(coderNo, 50)));
            // Both PurgeDate and PurgeTime get the database server's current datetime at
            // execution, not a time taken on the client.
            sb.Append(", getdate(), getdate(),"); //purge       
            // fileDate is converted from the user's dateformat to the system base format before
            // the IsDate check. The check therefore tests the converted string.
            fileDate = cCommonMethods.FormatSystemDateBaseFormat(dateformat, fileDate);
            // A value that fails IsDate after conversion is written as SQL null into CIHIDateSent
            // instead of being embedded.
            if (cCommonMethods.IsDate(fileDate))
            {
                sb.Append(cCommonMethods.FormatVarchar(fileDate));
            }
            else
            { sb.Append("null"); }

            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(batYear));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(batPer));
            // BatchNumber is always written as SQL null in this statement. The value after it,
            // abstNo, fills AbstractNumber.
            sb.Append(",null,");
            sb.Append(cCommonMethods.FormatVarchar(abstNo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isComplete));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isValid));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isFile));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isCorrect));            
            // DeleteReason and UniversalEpisodeIdentifier are read from the record row r, not from
            // the arguments.
            sb.AppendLine(",r.deleteReason,r.universalEpisodeIdentifier");
            // The three derived tables are joined with commas, a cross join. Each is limited to
            // top 1, so at most one row is inserted. r matches only when AppType is 600000.
            // VH_Visit has no ORDER BY, so if several visit rows exist the query does not fix
            // which one is used.
            sb.AppendLine($"from (select top 1 * from VH_Record where RecordID = {recordID} and AppType = 600000) r, ");
            sb.AppendLine($" (select top 1 * from VH_Visit where RecordID = {recordID}) v, ");
            // ModuleType 600000 matches the AppType filter on r. ORDER BY OperationTime DESC makes
            // top 1 pick the newest matching audit row.
            sb.AppendLine($"(select top 1 * from AUD_OperationAudit where RecordID = {recordID} and ModuleType = 600000 and Operation = 5 order by OperationTime desc) a");            
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
