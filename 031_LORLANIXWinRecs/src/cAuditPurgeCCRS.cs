/*
 * Writes one row into AUD_Purge for a record by building a single literal INSERT ... VALUES
 * statement and running it through the shared cDataAccess instance. Execute passes every argument
 * straight to Command, which only builds the SQL text. Nothing is read back from the database.
 * Dates and times are checked first and written as SQL null when a check fails, while both purge
 * date and purge time come from the database clock through getdate().
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Audit record into Purge audit table.
    /// </summary>
    public static class cAuditPurgeCCRS
    {
        /// <summary>
        /// Runs the statement from Command at once. Nothing here catches an exception from
        /// ExecuteStatement, so any such exception reaches the caller.
        /// </summary>
        public static void Execute(long userID, string coderNo, long appID, long recordID, string hospLink, string instNo, string chartNo
            , string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string batPer, string fileDate
            , string isComplete, string isValid, string isFile, string isCorrect, string delCoder
            , string delDate,    string delTime, string deleteReason, string universalEpisodeIdentifier)
        {          
            cDataAccess.GetInstance().ExecuteStatement(Command(userID, coderNo, appID, recordID, hospLink, instNo, chartNo
                , patName, encNo, encSeq, visitDate, visitTime, batYear, batPer, fileDate
                , isComplete, isValid, isFile, isCorrect, delCoder, delDate, delTime, deleteReason, universalEpisodeIdentifier));
        }   

        private static ICommand Command(long userID, string coderNo, long appID, long recordID, string hospLink, string instNo
            , string chartNo, string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string batPer
            , string fileDate, string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason, string universalEpisodeIdentifier)
        {
            // Values are appended in the same order as the column list in the next three appends.
            // Adding or moving a column means changing both the list and the matching value, or
            // data lands in the wrong column.
            StringBuilder sbSelect = new StringBuilder();
            sbSelect.Append(" insert into [AUD_Purge] ");
            sbSelect.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
            sbSelect.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
            sbSelect.Append(" ,[CIHIDateSent],[BatchYear],[BatchPeriod],[BatchNumber],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],UniversalEpisodeIdentifier) ");
            sbSelect.Append(" values (");
            // ModuleType is always the constant 200000, the same value cFecthDeleted_CCRS uses for
            // ModuleType and AppType when it lists records of this kind.
            sbSelect.Append(200000);                
            sbSelect.Append(", ");
            sbSelect.Append(appID);
            sbSelect.Append(",");
            sbSelect.Append(recordID);
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(instNo));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(chartNo));
            sbSelect.Append(",");
            // The patient name goes through Left with 100 before formatting. The deleting coder,
            // the purging coder and the reason use 50, 50 and 255 further down.
            sbSelect.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(patName, 100)));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(encNo));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(encSeq));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(visitDate));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(visitTime));
            // The literal 0 fills DeleteUserID. The caller's userID is used only for PurgeUserID.
            sbSelect.Append(", 0,");
            sbSelect.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(delCoder, 50)));
            sbSelect.Append(",");
            // DeleteDate and DeleteTime are checked separately. A delDate that fails IsDateFormat
            // becomes null while a valid delTime is still written, and the reverse also holds.
            if (cCommonMethods.IsDateFormat(delDate))
            {
                sbSelect.Append(cCommonMethods.FormatVarchar(delDate));
            }
            else
            {
                sbSelect.Append("null");
            }
            sbSelect.Append(",");
            if (cCommonMethods.IsTime(delTime))
            {
                sbSelect.Append(cCommonMethods.FormatVarchar(delTime));
            }
            else
            {
                sbSelect.Append("null");
            }

            sbSelect.Append(",");
            // userID is a long and is appended as a bare number without FormatVarchar.
            sbSelect.Append(userID);
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(coderNo, 50)));
            // PurgeDate and PurgeTime both take the server's getdate() value, not a client-side
            // time.
            sbSelect.Append(", getdate(), getdate(),");
            // fileDate fills CIHIDateSent under the same rule as delDate: text that fails
            // IsDateFormat becomes null.
            if (cCommonMethods.IsDateFormat(fileDate))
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
            sbSelect.Append(cCommonMethods.FormatVarchar(batPer));					
            // The two zeros fill BatchNumber and AbstractNumber. The caller supplies no value for
            // either.
            sbSelect.Append(",0,0,");
            sbSelect.Append(cCommonMethods.FormatVarchar(isComplete));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(isValid));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(isFile));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(isCorrect));
            sbSelect.Append(",");
            sbSelect.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(deleteReason, 255)));
            sbSelect.Append(",");
            // universalEpisodeIdentifier is the last value and pairs with
            // UniversalEpisodeIdentifier at the end of the column list.
            sbSelect.Append(cCommonMethods.FormatVarchar(universalEpisodeIdentifier));
            sbSelect.Append(")");

            // The statement is only returned as text here. Command has no side effects until
            // Execute runs it.
            return new cCommand(eCommandType.TextStatement, sbSelect.ToString(), "");
        }   
    }
}
