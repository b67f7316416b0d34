using System;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs.ReportSchedule
{
	/// <summary>
	/// The hospital's record ID for the /H value: a hospital code (HOSP_LookUp.UserCode) or its record ID; 0 when none matches.
	/// </summary>
	internal static class cGetHospitalInfo
	{
		internal static long Execute(string Hospital)
		{
			ICommand command = new cCommand(eCommandType.ParameterizedQuery,
				"select RecordID from [dbo].[HOSP_LookUp] with(nolock) where UserCode = @hospital or convert(varchar(20), RecordID) = @hospital order by RecordID", "");
			command.Parameters.Include(new cParameter("@hospital", DbType.String, 50, Hospital));
			DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command);
			if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
			{
				return 0;
			}

			return cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
		}
	}

	/// <summary>
	/// The scheduled distributions (LU_ReportDistribution rows of LU_Reports) for the hospital, or for every hospital
	/// when hospitalID is 0 (rows without a schedule are not listed), in the column order fReportSchedule reads (RS_RecordID .. RS_Last_Print_Date):
	/// RecordID, Occurrence, report name, interface flag (Y/N), report path, e-mail address, e-mail format, printer,
	/// copies, schedule (its description starts with H, D, W, B or M), schedule day (hours, day of week 0-6 or day of
	/// month, from the look-up's ValidateCode), its description, run time (HH:mm), last run date (yyyy/MM/dd HH:mm:ss).
	/// </summary>
	internal static class cGetReportsSchedule
	{
		internal static DataSet Execute(long hospitalID)
		{
			StringBuilder sql = new StringBuilder();
			sql.AppendLine("select d.RecordID, d.Occurrence, r.UserDescription, Interface = case when isnull(r.InterfaceOut, 0) > 0 then 'Y' else 'N' end, ");
			sql.AppendLine("r.ReportPath, EMailAddress = isnull(d.EMailAddress, ''), EMailFormat = isnull(f.ValidateCode, ''), Printers = isnull(d.Printers, ''), d.PrintCopy, ");
			sql.AppendLine("Schedule = isnull(s.UserDescription, ''), ScheduleDay = isnull(sd.ValidateCode, '0'), ScheduleDayDesc = isnull(sd.UserDescription, ''), ");
			sql.AppendLine("FrequencyTime = isnull(d.FrequencyTime, ''), ");
			sql.AppendLine("LastPrintDate = isnull(convert(varchar(20), d.LastPrintDate, 111) + ' ' + left(convert(varchar(20), d.LastPrintDate, 114), 8), '') ");
			sql.AppendLine("from [dbo].[LU_ReportDistribution] d with(nolock) ");
			sql.AppendLine("join [dbo].[LU_Reports] r with(nolock) on r.RecordID = d.RecordID ");
			sql.AppendLine("join [dbo].[LU_Maintenance] s with(nolock) on s.RecordID = d.FrequencySchedule ");
			sql.AppendLine("left join [dbo].[LU_Maintenance] f with(nolock) on f.RecordID = r.EMailFormat ");
			sql.AppendLine("left join [dbo].[LU_Maintenance] sd with(nolock) on sd.RecordID = coalesce(nullif(d.FrequencyHourDay, 0), nullif(d.FrequencyDayWeek, 0), nullif(d.FrequencyDayMonth, 0)) ");
			sql.AppendLine("where @hospitalID = 0 or isnull(d.HospitalID, 0) in (0, @hospitalID) ");
			sql.AppendLine("order by r.UserDescription, d.Occurrence ");

			ICommand command = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
			command.Parameters.Include(new cParameter("@hospitalID", DbType.Int64, 0, hospitalID));
			return cDataAccess.GetInstance().RetrieveStatement(command);
		}
	}

	/// <summary>
	/// Stamps the distribution row (report RecordID, Occurrence) with the run time, so the schedule counts from it.
	/// </summary>
	internal static class cSaveReportsScheduleRunDate
	{
		internal static void Execute(string RecordID, string Occurrence)
		{
			ICommand command = new cCommand(eCommandType.ParameterizedQuery,
				"update [dbo].[LU_ReportDistribution] set LastPrintDate = getdate() where RecordID = @recordID and Occurrence = @occurrence", "");
			command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, RecordID));
			command.Parameters.Include(new cParameter("@occurrence", DbType.Int32, 0, Occurrence));
			cDataAccess.GetInstance().ExecuteStatement(command);
		}
	}
}
