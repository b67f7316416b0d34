/*
 * Decides whether a re-set has anything to act on. Execute first checks the settings without
 * touching the database, then runs the select built by Command and returns true only when it
 * yields at least one row.
 */
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs;

internal static class cCheckReSetFileSubmitCIHI_CJRR
{
	/// <summary>
	/// Returns false without querying when InstitutionSystem parses to 0 or either date setting is
	/// not a date. A missing or empty result also returns false, after showing the user a message.
	/// </summary>
	public static bool Execute(IFileSettings fileSettings)
	{
		if (cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]) == 0 ||
			!cCommonMethods.IsDate(fileSettings[eFileSetting.DateFrom]) ||
			!cCommonMethods.IsDate(fileSettings[eFileSetting.DateTo]))
		{
			return false;
		}

		using var ds = cDataAccess.GetInstance().RetrieveStatement(Command(fileSettings));

		if (ds == null || ds.Tables[0].Rows.Count == 0)
		{
			cShowMessageWindow.Execute(eMessageType.Information, "There are no records to re-set in this batch period");
			return false;
		}

		return true;
	}

	private static ICommand Command(IFileSettings fileSettings)
	{
		var sb = new StringBuilder();
		sb.Append(" select v.RecordID from VH_Record r  with(nolock) inner join VH_Status s  with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID inner join CPI_Record c  with(nolock) on r.PatientID = c.RecordID ");
		// Matches non-profile, non-deleted records of either app type whose IsFileCreate is 5152
		// or 6152; SQL between includes both end dates, so visits on DateTo itself count.
		sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType in (40000, 50000) ");
		sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
		sb.Append(" and s.IsFileCreate in (5152, 6152) ");
		sb.Append(" and v.InstitutionNumber = ");
		sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
		sb.Append(" and v.VisitDate between ");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
		sb.Append(" and ");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
		return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
	}
}
