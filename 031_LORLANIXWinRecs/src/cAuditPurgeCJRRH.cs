/*
 * Copies a record's details into AUD_Purge with one INSERT ... SELECT that mixes caller values
 * with columns read from the record's VH_Record, VH_Visit and AUD_OperationAudit rows. Execute
 * hands its arguments to Command and runs the resulting text through the shared cDataAccess
 * instance. Unlike the CCRS audit, the module type, encounter, visit, delete user, delete time,
 * reason and episode identifier are taken from the database. If this runs after cPurgeCJRRH has
 * deleted those rows, the SELECT yields nothing and no audit row is written.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Audit for purged CJRR hip visits
    /// </summary>
    public static class cAuditPurgeCJRRH
    {       
        /// <summary>
        /// Audit for purged CJRR visits
        /// </summary>
        /// <param name="dateformat"></param>
        /// <param name="userID"></param>
        /// <param name="coderNo"></param>
        /// <param name="recordID"></param>
        /// <param name="hospLink"></param>
        /// <param name="instNo"></param>
        /// <param name="chartNo"></param>
        /// <param name="patName"></param>
        /// <param name="encNo"></param>
        /// <param name="encSeq"></param>
        /// <param name="visitDate"></param>
        /// <param name="visitTime"></param>
        /// <param name="batYear"></param>
        /// <param name="abstNo"></param>
        /// <param name="fileDate"></param>
        /// <param name="isComplete"></param>
        /// <param name="isValid"></param>
        /// <param name="isFile"></param>
        /// <param name="isCorrect"></param>
        /// <param name="delCoder"></param>
        /// <param name="delDate"></param>
        /// <param name="delTime"></param>
        /// <param name="deleteReason"></param>
        public static void Execute(string dateformat, long userID, string coderNo, long recordID, string hospLink, string instNo, string chartNo
            , string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string abstNo, string fileDate
            , string isComplete, string isValid, string isFile, string isCorrect, string delCoder
            , string delDate, string delTime, string deleteReason)
        {
            // The dateformat argument is used only to convert fileDate before it is tested.
            cDataAccess.GetInstance().ExecuteStatement(Command(dateformat, userID, coderNo, recordID, hospLink, instNo, chartNo
                , patName, encNo, encSeq, visitDate, visitTime, batYear, abstNo, fileDate
                , isComplete, isValid, isFile, isCorrect, delCoder, delDate, delTime, deleteReason));
        }


        private static ICommand Command(string dateformat, long userID, string coderNo, long recordID, string hospLink, string instNo
            , string chartNo, string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string abstNo
            , string fileDate, string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason)
        {
            // The column list ends with AppendLine, so the SELECT starts on a new line. The
            // selected values that follow must stay in column order.
            StringBuilder sbSelect = new StringBuilder();
            sbSelect.Append(" insert into [AUD_Purge] ");
            sbSelect.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
            sbSelect.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
            sbSelect.AppendLine(" ,[CIHIDateSent],[BatchYear],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],[universalEpisodeIdentifier]) ");
            // ModuleType, AppID and RecordID are copied from the matched VH_Record row r, not from
            // arguments.
            sbSelect.Append(" select r.AppType, r.AppID, r.RecordID, ");
            sbSelect.Append(cCommonMethods.FormatVarchar(instNo));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(chartNo));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(patName, 100)));
            // Encounter and visit fields come from v, and DeleteUserID comes from the newest
            // matching audit row a.
            sbSelect.Append(",v.EncounterNumber,v.EncounterSequence,v.VisitDate,v.VisitTime,a.UserID,");
            sbSelect.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(delCoder, 50)));
            sbSelect.Append(",");
            // DeleteDate and DeleteTime both take a.OperationTime, the time of the audit row
            // picked in the FROM clause.
            sbSelect.Append("a.OperationTime,a.OperationTime,");
            sbSelect.Append(userID);
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(coderNo, 50)));
            sbSelect.Append(", getdate(), getdate(),");
            // fileDate is first converted with FormatSystemDateBaseFormat using dateformat and
            // then tested with IsDate. If the converted text is not a date, CIHIDateSent is
            // written as null.
            fileDate = cCommonMethods.FormatSystemDateBaseFormat(dateformat, fileDate);
            if (cCommonMethods.IsDate(fileDate))
            {
                sbSelect.Append(cCommonMethods.FormatVarchar(fileDate));
            }
            else
            {
                sbSelect.Append("null");
            }
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(batYear));
            sbSelect.Append(",");
            // abstNo fills AbstractNumber. This column list has no BatchPeriod or BatchNumber,
            // unlike the CCRS insert.
            sbSelect.Append(cCommonMethods.FormatVarchar(abstNo));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(isComplete));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(isValid));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(isFile));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(isCorrect));
            // DeleteReason and universalEpisodeIdentifier are read from the record row rather than
            // passed in.
            sbSelect.AppendLine(",r.deleteReason,r.universalEpisodeIdentifier");
            // Each derived table is limited to top 1, and the three are joined by commas with no
            // condition. The SELECT therefore gives one row when all three find a match and none
            // when any of them is empty.
            sbSelect.AppendLine($"from (select top 1 * from VH_Record where RecordID = {recordID} and AppType = 40000) r, ");
            sbSelect.AppendLine($" (select top 1 * from VH_Visit where RecordID = {recordID}) v, ");
            // The ordering by OperationTime desc makes a the newest audit row for this record with
            // ModuleType 40000 and Operation 5. r is limited to AppType 40000, so a record of
            // another type produces no row.
            sbSelect.AppendLine($"(select top 1 * from AUD_OperationAudit where RecordID = {recordID} and ModuleType = 40000 and Operation = 5 order by OperationTime desc) a");
            return new cCommand(eCommandType.TextStatement, sbSelect.ToString(), "");
        }
    }
}
