/*
 * Resets the records of one institution and visit-date range and logs the re-set in
 * AUD_FileCreate. Execute hands one command list to the data access layer. Commands fills that
 * list in a fixed order: two updates on VH_Status, a clear of the batch fields on
 * VALREFEN_ClientInfo, then the audit insert. Each builder reads its own values from the same file
 * settings. The three updates reuse the record, assessment, institution and date filters of
 * cCheckReSetFileCIHI_VALREFEN's query, but they filter on IsCorrect rather than on IsFileCreate.
 */
#region Namespaces.

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Text;

#endregion Namespaces.

namespace LORLANIX.WinRecs
{
	#region cReSetFileCIHI_VALREFEN.
	static internal class cReSetFileCIHI_VALREFEN
	{
		#region Execute.
		public static void Execute(IFileSettings fileSettings)
		{
			// Settings are not validated here; the institution number and dates are written into
			// every statement as given.
			cDataAccess.GetInstance().ExecuteStatements(Commands(fileSettings));
		}
		#endregion Execute.

		#region Commands.
		/// <summary>
		/// This method will create the commands.
		/// </summary>
		/// <param name="fileSettings"></param>
		/// <returns>ICommands</returns>
		private static ICommands Commands(IFileSettings fileSettings)
		{
			ICommands commands = new cCommands();			

			// VH_Status_File and VALREFEN_ClientInfo both select rows with IsCorrect = 9981, and
			// VH_Status_Correct changes only rows at 9983. As a result, no update alters the rows
			// another update selects. The audit insert comes last and is added however many rows
			// the updates touch.
			commands.Include(VH_Status_File(fileSettings));
			commands.Include(VH_Status_Correct(fileSettings));
			commands.Include(VALREFEN_ClientInfo(fileSettings));
			commands.Include(AUD_FileCreate(fileSettings));

			return commands;
		} 
		#endregion Commands.

		#region Command.
		/// <summary>
		/// This method will create S&P SDR Nursing File Created command.
		/// </summary>
		/// <param name="fileSettings"></param>
		/// <returns>ICommand</returns>
		private static ICommand VH_Status_File(IFileSettings fileSettings)
		{	
			long institutionID = cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]);
								
			string fromDate = fileSettings[eFileSetting.DateFrom];

			string toDate = fileSettings[eFileSetting.DateTo];

			StringBuilder stringBuilder = new StringBuilder();

			// IsFileCreate is overwritten on every matching status row, whatever its current
			// value.
			stringBuilder.Append(" update s set s.IsFileCreate = 9971 ");

			stringBuilder.Append(" from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");

			stringBuilder.Append(@" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 100000 ");

			stringBuilder.Append(@" and (r.AssessmentType = 9001 or r.AssessmentType = 9002 or r.AssessmentType = 9003)");
														
			// Only rows with IsCorrect 9981 change here; rows at 9983 are left to
			// VH_Status_Correct.
			stringBuilder.Append(" and s.IsCorrect = 9981 and v.InstitutionNumber = " + institutionID + "");

			stringBuilder.Append(" and v.VisitDate between " + cCommonMethods.FormatVarchar(fromDate) + " and " + cCommonMethods.FormatVarchar(toDate) + "");

			return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
		}

		/// <summary>
		/// Uses the same joins and filters as VH_Status_File except for the IsCorrect condition: it
		/// rewrites IsCorrect from 9983 to 9982 and leaves IsFileCreate unchanged.
		/// </summary>
		private static ICommand VH_Status_Correct(IFileSettings fileSettings)
		{
			long institutionID = cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]);

			string fromDate = fileSettings[eFileSetting.DateFrom];

			string toDate = fileSettings[eFileSetting.DateTo];

			StringBuilder stringBuilder = new StringBuilder();

			stringBuilder.Append(" update s set s.IsCorrect = 9982 ");

			stringBuilder.Append(" from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");

			stringBuilder.Append(@" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 100000 ");

			stringBuilder.Append(@" and (r.AssessmentType = 9001 or r.AssessmentType = 9002 or r.AssessmentType = 9003)");
														
			stringBuilder.Append(" and s.IsCorrect = 9983 and v.InstitutionNumber = " + institutionID + "");

			stringBuilder.Append(" and v.VisitDate between " + cCommonMethods.FormatVarchar(fromDate) + " and " + cCommonMethods.FormatVarchar(toDate) + "");

			return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
		}

		/// <summary>
		/// This method will create S&P SDR Nursing VALREFEN Batch Period Information command.
		/// </summary>
		/// <param name="fileSettings"></param>
		/// <returns>ICommand</returns>
		private static ICommand VALREFEN_ClientInfo(IFileSettings fileSettings)
		{
			long institutionID = cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]);

			string fromDate = fileSettings[eFileSetting.DateFrom];

			string toDate = fileSettings[eFileSetting.DateTo];

			StringBuilder stringBuilder = new StringBuilder();

			// Both batch fields are set to null instead of deleting the client info rows, so the
			// rows remain but carry no batch year or period.
			stringBuilder.Append(" update a set a.BatchYear = null, a.BatchPeriod = null ");

			// The inner join on VALREFEN_ClientInfo means records with no client info row are not
			// touched by this update.
			stringBuilder.Append(" from VALREFEN_ClientInfo a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");

			stringBuilder.Append(@" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 100000 ");

			stringBuilder.Append(@" and (r.AssessmentType = 9001 or r.AssessmentType = 9002 or r.AssessmentType = 9003)");
														
			stringBuilder.Append(" and s.IsCorrect = 9981 and v.InstitutionNumber = " + institutionID + "");

			stringBuilder.Append(" and v.VisitDate between " + cCommonMethods.FormatVarchar(fromDate) + " and " + cCommonMethods.FormatVarchar(toDate) + "");

			return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
		}

		/// <summary>
		/// This method will create S&P SDR Nursing AUD_FileCreate command.
		/// </summary>
		/// <param name="fileSettings"></param>
		/// <returns>ICommand</returns>
		private static ICommand AUD_FileCreate(IFileSettings fileSettings)
		{
			// Unlike the other builders, this one also reads the batch year, batch period and
			// institution display text. It matches no records and writes exactly one audit row per
			// call.
			long institutionSystem = cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]);

			string institutionDisplay = fileSettings[eFileSetting.InstitutionDisplay];

			long batchYear = cCommonMethods.ParseLong(fileSettings[eFileSetting.BatchYear]);

			string batchPeriod = fileSettings[eFileSetting.BatchPeriod];

			string fromDate = fileSettings[eFileSetting.DateFrom];

			string toDate = fileSettings[eFileSetting.DateTo];

			StringBuilder stringBuilder = new StringBuilder();

			// Guid.NewGuid() gives each audit row a new AuditID, and CreateDate comes from the
			// server clock through getdate(). InstSystem gets the parsed institution number, while
			// InstNumber gets the display text passed through FormatVarchar. IsReSet is written as
			// 1 and FileName as an empty string.
			stringBuilder.Append("insert into\tAUD_FileCreate " +
								 "([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) " +
								 "values('" + Guid.NewGuid() + "',100000,192,'',1," + institutionSystem + "," + cCommonMethods.FormatVarchar(institutionDisplay) + "," + batchYear + "," + cCommonMethods.FormatVarchar(batchPeriod) + "," + cCommonMethods.FormatVarchar(fromDate) + "," + cCommonMethods.FormatVarchar(toDate) + ",'',getdate(),1)");
			
			return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
		}
		#endregion Command.
	}
	#endregion cReSetFileCIHI_VALREFEN.
}
