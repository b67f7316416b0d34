namespace LORLANIX.WinRecs
{
	using System.Text;
	using LORLANIX.ClassInterfaces;
	using LORLANIX.Common;
	using LORLANIX.DataAccess;
	
	/// ------------------------------------------------------------------------------------------
	/// <summary>
	/// Audit the purged attempts.
	/// </summary>
	/// ------------------------------------------------------------------------------------------
	public static class cAuditPurgeZENVAFEN
	{

		/// ------------------------------------------------------------------------------------------
		/// <summary>
		/// Insert to AUD_Purge
		/// </summary>
		/// <param name="dateformat">Date format string.</param>
		/// <param name="userID">Logged in user's ID.</param>
		/// <param name="coderNo">Logged in user's Coder Number.</param>
		/// <param name="recordID">The RecordID to insert.</param>
		/// <param name="hospLink">Hospital Link ID for the record..</param>
		/// <param name="instNo">Institution Number for the record.</param>
		/// <param name="chartNo">Chart Number to insert.</param>
		/// <param name="patName">Patient Name to insert.</param>
		/// <param name="encNo">Encounter Number to insert.</param>
		/// <param name="encSeq">Encouter Sequence to insert.</param>
		/// <param name="visitDate">Visit Date as a string.</param>
		/// <param name="visitTime">Visit Time as a string.</param>
		/// <param name="batYear">Batch Year.</param>
		/// <param name="batPer">Batch Period.</param>
		/// <param name="batNo">Batch Number.</param>
		/// <param name="abstNo">Abstract Number.</param>
		/// <param name="fileDate">Date the file was created.</param>
		/// <param name="isComplete">Mark if file is complete.</param>
		/// <param name="isValid">Mark if file is valid.</param>
		/// <param name="isFile">Mark if file create has been done.</param>
		/// <param name="isCorrect">Mark if file create correction has been done.</param>
		/// <param name="delCoder">Coder deleting the record.</param>
		/// <param name="delDate">Date record deleted as string.</param>
		/// <param name="delTime">Time record deleted as string.</param>
		/// <param name="deleteReason">Reason for deleting the record.</param>
		/// ------------------------------------------------------------------------------------------
		public static void Execute(string dateformat, long userID, string coderNo, long recordID, string hospLink, string instNo, string chartNo, string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string batPer, string batNo, string abstNo, string fileDate, 
			string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason, string universalEpisodeIdentifier)
		{
			cDataAccess.GetInstance().ExecuteStatement(Command(dateformat, userID, coderNo, recordID, hospLink, instNo, chartNo, patName, encNo, encSeq, visitDate, visitTime, batYear, batPer, batNo, abstNo, fileDate, isComplete, isValid, isFile, isCorrect, delCoder, delDate, delTime, deleteReason, universalEpisodeIdentifier));
		}
		/// ------------------------------------------------------------------------------------------
		/// <summary>
		/// Generate command.
		/// </summary>
		/// <param name="dateformat">Date format string.</param>
		/// <param name="userID">Logged in user's ID.</param>
		/// <param name="coderNo">Logged in user's Coder Number.</param>
		/// <param name="recordID">The RecordID to insert.</param>
		/// <param name="hospLink">Hospital Link ID for the record..</param>
		/// <param name="instNo">Institution Number for the record.</param>
		/// <param name="chartNo">Chart Number to insert.</param>
		/// <param name="patName">Patient Name to insert.</param>
		/// <param name="encNo">Encounter Number to insert.</param>
		/// <param name="encSeq">Encouter Sequence to insert.</param>
		/// <param name="visitDate">Visit Date as a string.</param>
		/// <param name="visitTime">Visit Time as a string.</param>
		/// <param name="batYear">Batch Year.</param>
		/// <param name="batPer">Batch Period.</param>
		/// <param name="batNo">Batch Number.</param>
		/// <param name="abstNo">Abstract Number.</param>
		/// <param name="fileDate">Date the file was created.</param>
		/// <param name="isComplete">Mark if file is complete.</param>
		/// <param name="isValid">Mark if file is valid.</param>
		/// <param name="isFile">Mark if file create has been done.</param>
		/// <param name="isCorrect">Mark if file create correction has been done.</param>
		/// <param name="delCoder">Coder deleting the record.</param>
		/// <param name="delDate">Date record deleted as string.</param>
		/// <param name="delTime">Time record deleted as string.</param>
		/// <param name="deleteReason">Reason for deleting the record.</param>
		/// ------------------------------------------------------------------------------------------
		private static ICommand Command(string dateformat, long userID, string coderNo, long recordID, string hospLink, string instNo, string chartNo, string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string batPer, string batNo, string abstNo, string fileDate, 
			string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason, string universalEpisodeIdentifier)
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
			sb.Append("a.OperationTime,a.OperationTime,");
			sb.Append(userID);
			sb.Append(",");
			sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(coderNo, 50)));
			sb.Append(", getdate(), getdate(),");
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
			sb.AppendLine(",r.deleteReason,r.universalEpisodeIdentifier");
			sb.AppendLine($"from (select top 1 * from VH_Record where RecordID = {recordID} and AppType = 400000) r, ");
			sb.AppendLine($"(select top 1 * from VH_Visit where RecordID = {recordID}) v, ");
			sb.AppendLine($"(select top 1 * from AUD_OperationAudit where RecordID = {recordID} and ModuleType = 400000 and Operation = 5 order by OperationTime desc) a");
			return new cCommand(eCommandType.TextStatement, sb.ToString());
		}
	}
}
