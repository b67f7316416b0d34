using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Saves a record to the audit purge log table.
    /// </summary>
    internal static class cSavePurgeLog
    {        
        /// <summary>
        /// Executes the saving process.
        /// </summary>
        /// <param name="coreControlDetail"><see cref="ICoreControlDetail">ICoreControlDetail</see> object.</param>
        /// <param name="owner">Module owner <see cref="eModuleOwner">eModuleOwner</see>.</param>
        /// <param name="moduleType">Module type <see cref="eModuleType">eModuleType</see>.</param>
        /// <param name="appID">Module application ID <see cref="eModuleID">eModuleID</see>.</param>
        /// <param name="recordID">Module record ID <see cref="eRecordID">eRecordID</see>.</param>
        /// <param name="institutionNumber">Module record institution number.</param>
        /// <param name="chartNumber">Module record chart number.</param>
        /// <param name="fullName">Module record full name.</param>
        /// <param name="encounterNumber">Module record encounter number.</param>
        /// <param name="encounterSequence">Module record encounter sequence.</param>
        /// <param name="visitDate">Date of visit.</param>
        /// <param name="visitTime">Time of visit.</param>
        /// <param name="cIHIDateSent">Module record CIHI date sent.</param>
        /// <param name="batchYear">Module record batch year.</param>
        /// <param name="batchPeriod">Module record batch period.</param>
        /// <param name="batchNumber">Module record batch number.</param>
        /// <param name="abstractNumber">Module record abstract number.</param>
        /// <param name="isComplete">Is the module record complete.</param>
        /// <param name="isValid">Is the module record valid.</param>
        /// <param name="isFileCreate">Is file create flag set.</param>
        /// <param name="isFileCorrect">Is file correct flag set.</param>
        /// <param name="universalEpisodeIdentifier"><see cref="eRecordID">eRecordID</see> episode ID.</param>
        internal static void Execute(ICoreControlDetail coreControlDetail,
                                    eModuleOwner owner, 
                                    long moduleType, 
                                    long appID, 
                                    long recordID, 
                                    string institutionNumber, 
                                    string chartNumber, 
                                    string fullName, 
                                    string encounterNumber, 
                                    string encounterSequence, 
                                    string visitDate, 
                                    string visitTime, 
                                    string cIHIDateSent, 
                                    string batchYear, 
                                    string batchPeriod, 
                                    string batchNumber, 
                                    string abstractNumber, 
                                    string isComplete, 
                                    string isValid, 
                                    string isFileCreate, 
                                    string isFileCorrect, 
                                    string universalEpisodeIdentifier)
        {            
            // The audit row is written by one statement batch, so the delete lookup and the insert
            // run together; any failure surfaces from the data access call and nothing is logged.
            cDataAccess.GetInstance().ExecuteNonQuery(Command(coreControlDetail, 
                                                              owner, 
                                                              moduleType, 
                                                              appID, 
                                                              recordID, 
                                                              institutionNumber, 
                                                              chartNumber, 
                                                              fullName, 
                                                              encounterNumber, 
                                                              encounterSequence, 
                                                              visitDate, 
                                                              visitTime, 
                                                              cIHIDateSent, 
                                                              batchYear, 
                                                              batchPeriod, 
                                                              batchNumber, 
                                                              abstractNumber, 
                                                              isComplete, 
                                                              isValid, 
                                                              isFileCreate, 
                                                              isFileCorrect, 
                                                              universalEpisodeIdentifier));
        }

        /// <summary>
        /// Creates a command object.
        /// </summary>
        /// <param name="coreControlDetail"><see cref="ICoreControlDetail">ICoreControlDetail</see> object.</param>
        /// <param name="owner">Module owner <see cref="eModuleOwner">eModuleOwner</see>.</param>
        /// <param name="moduleType">Module type <see cref="eModuleType">eModuleType</see>.</param>
        /// <param name="appID">Module application ID <see cref="eModuleID">eModuleID</see>.</param>
        /// <param name="recordID">Module record ID <see cref="eRecordID">eRecordID</see>.</param>
        /// <param name="institutionNumber">Module record institution number.</param>
        /// <param name="chartNumber">Module record chart number.</param>
        /// <param name="fullName">Module record full name.</param>
        /// <param name="encounterNumber">Module record encounter number.</param>
        /// <param name="encounterSequence">Module record encounter sequence.</param>
        /// <param name="visitDate">Date of visit.</param>
        /// <param name="visitTime">Time of visit.</param>
        /// <param name="cIHIDateSent">Module record CIHI date sent.</param>
        /// <param name="batchYear">Module record batch year.</param>
        /// <param name="batchPeriod">Module record batch period.</param>
        /// <param name="batchNumber">Module record batch number.</param>
        /// <param name="abstractNumber">Module record abstract number.</param>
        /// <param name="isComplete">Is the module record complete.</param>
        /// <param name="isValid">Is the module record valid.</param>
        /// <param name="isFileCreate">Is file create flag set.</param>
        /// <param name="isFileCorrect">Is file correct flag set.</param>
        /// <param name="universalEpisodeIdentifier"><see cref="eRecordID">eRecordID</see> episode ID.</param>
        /// <returns>Command object.</returns>
        private static ICommand Command(ICoreControlDetail coreControlDetail,
                                        eModuleOwner owner,
                                        long moduleType,
                                        long appID,
                                        long recordID,
                                        string institutionNumber,
                                        string chartNumber,
                                        string fullName,
                                        string encounterNumber,
                                        string encounterSequence,
                                        string visitDate,
                                        string visitTime,
                                        string cIHIDateSent,
                                        string batchYear,
                                        string batchPeriod,
                                        string batchNumber,
                                        string abstractNumber,
                                        string isComplete,
                                        string isValid,
                                        string isFileCreate,
                                        string isFileCorrect,
                                        string universalEpisodeIdentifier)
        {
            StringBuilder commandText = new StringBuilder();

            commandText.AppendLine("declare @DeleteUserID int ");
            commandText.AppendLine("declare @DeleteCoder varchar(50) ");
            commandText.AppendLine("declare @DeleteDate datetime ");
            commandText.AppendLine("declare @PurgeDate datetime ");
            commandText.AppendLine("declare @DeleteReason varchar(255) ");

            // The most recent audit entry with operation 5 supplies who deleted the record and
            // when; if none exists, both stay null and the row is still inserted.
            commandText.AppendLine("select top 1 @DeleteUserID = UserID, @DeleteDate = OperationTime from AUD_OperationAudit where RecordID = @RecordID and AppID = @AppID and Operation = 5 order by OperationTime desc ");
            // A null or zero user ID leaves the coder name null rather than looking up a profile.
            commandText.AppendLine("if @DeleteUserID > 0 ");
            commandText.AppendLine("    set @DeleteCoder = (select top 1 UserCode from User_Profile where RecordID = @DeleteUserID) ");    
            // The delete reason is read from the record itself, so it must still exist in
            // VH_Record when the purge is logged.
            commandText.AppendLine("set @DeleteReason = (select top 1 DeleteReason from VH_Record where RecordID = @RecordID) ");
            // One server timestamp fills both purge date and purge time, just as the delete
            // timestamp fills both delete columns below.
            commandText.AppendLine("set @PurgeDate = getdate() ");
            
            // Column order here must match the values list line for line; DeleteTime and PurgeTime
            // reuse the date variables.
            commandText.AppendLine("insert into AUD_Purge(ModuleType, AppID, RecordID, InstitutionNumber, ChartNumber, FullName, EncounterNumber, EncounterSequence, VisitDate, VisitTime, DeleteUserID, DeleteCoder, DeleteDate, DeleteTime, PurgeUserID, PurgeCoder, PurgeDate, PurgeTime, CIHIDateSent, BatchYear, BatchPeriod, BatchNumber, AbstractNumber, IsComplete, IsValid, IsFileCreate, IsFileCorrect, DeleteReason, UniversalEpisodeIdentifier) ");
            commandText.AppendLine("values(@ModuleType, @AppID, @RecordID, @InstitutionNumber, @ChartNumber, @FullName, @EncounterNumber, @EncounterSequence, @VisitDate, @VisitTime, @DeleteUserID, @DeleteCoder, @DeleteDate, @DeleteDate, @PurgeUserID, @PurgeCoder, @PurgeDate, @PurgeDate, @CIHIDateSent, @BatchYear, @BatchPeriod, @BatchNumber, @AbstractNumber, @IsComplete, @IsValid, @IsFileCreate, @IsFileCorrect, @DeleteReason, @UniversalEpisodeIdentifier) ");
            
            ICommand command = new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
            
            command.Parameters.Include(new cParameter("@ModuleType", DbType.Int32, 10, moduleType));
            command.Parameters.Include(new cParameter("@AppID", DbType.Int32, 10, appID));
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 10, recordID));
            command.Parameters.Include(new cParameter("@InstitutionNumber", DbType.String, 50, institutionNumber));
            command.Parameters.Include(new cParameter("@ChartNumber", DbType.String, 50, chartNumber));
            // The full name is cut to 100 characters to fit the declared parameter size.
            command.Parameters.Include(new cParameter("@FullName", DbType.String, 100, cCommonMethods.Left(fullName, 100)));
            command.Parameters.Include(new cParameter("@EncounterNumber", DbType.String, 50, encounterNumber));
            command.Parameters.Include(new cParameter("@EncounterSequence", DbType.String, 50, encounterSequence));
            command.Parameters.Include(new cParameter("@VisitDate", DbType.String, 50, visitDate));
            command.Parameters.Include(new cParameter("@VisitTime", DbType.String, 50, visitTime));
            // The purging user is always the current session user, not the user who deleted the
            // record.
            command.Parameters.Include(new cParameter("@PurgeUserID", DbType.Int32, 10, coreControlDetail.User.UserID));
            // Web client file-create imports tag the coder name, e.g. a user named "jsmith"
            // becomes "jsmith(File Create)".
            string userName = owner == eModuleOwner.Interface ? "(File Create)" : "";
            // Truncation to 50 happens after the suffix is appended, so a long user name can lose
            // the suffix.
            command.Parameters.Include(new cParameter("@PurgeCoder", DbType.String, 50, cCommonMethods.Left(coreControlDetail.User.UserName + userName, 50)));
            command.Parameters.Include(new cParameter("@CIHIDateSent", DbType.String, 50, cIHIDateSent));
            command.Parameters.Include(new cParameter("@BatchYear", DbType.String, 50, batchYear));
            command.Parameters.Include(new cParameter("@BatchPeriod", DbType.String, 50, batchPeriod));
            command.Parameters.Include(new cParameter("@BatchNumber", DbType.String, 50, batchNumber));
            command.Parameters.Include(new cParameter("@AbstractNumber", DbType.String, 50, abstractNumber));
            command.Parameters.Include(new cParameter("@IsComplete", DbType.String, 50, isComplete));
            command.Parameters.Include(new cParameter("@IsValid", DbType.String, 50, isValid));
            command.Parameters.Include(new cParameter("@IsFileCreate", DbType.String, 50, isFileCreate));
            command.Parameters.Include(new cParameter("@IsFileCorrect", DbType.String, 50, isFileCorrect));
            command.Parameters.Include(new cParameter("@UniversalEpisodeIdentifier", DbType.String, 50, universalEpisodeIdentifier));

            return command;
        }
    }
}
