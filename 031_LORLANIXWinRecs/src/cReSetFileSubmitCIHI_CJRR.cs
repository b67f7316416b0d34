/*
 * Resets the file-creation state of the non-profile records of app types 40000 and 50000 for one
 * institution and visit-date range, and records the reset in an audit table. Commands builds six
 * text statements from the same settings: one status update, one abstract update and one audit
 * insert for AppType 40000 (the H methods), and the same three for 50000 (the K methods). Execute
 * hands them to the data access layer in a single ExecuteStatements call. The settings are used as
 * given; no validation happens here.
 */
using System;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs;

internal static class cReSetFileSubmitCIHI_CJRR
{
	public static void Execute(IFileSettings fileSettings)
	{
		cDataAccess.GetInstance().ExecuteStatements(Commands(fileSettings));
	}

	/// <summary>
	/// None of the updates filters on a column that another statement sets, so the listed order
	/// does not change which rows each statement touches.
	/// </summary>
	private static ICommands Commands(IFileSettings fileSettings)
	{
		var commands = new cCommands();

		commands.Include(VH_StatusH(fileSettings));
		commands.Include(VH_StatusK(fileSettings));
		commands.Include(CJRRH_Abstract(fileSettings));
		commands.Include(CJRRK_Abstract(fileSettings));
		commands.Include(AUD_FileCreateH(fileSettings));
		commands.Include(AUD_FileCreateK(fileSettings));
		return commands;
	}

	/// <summary>
	/// After this update IsFileCreate is 5151, so these records no longer match the 5152 filter in
	/// cCheckReSetFileSubmitCIHI_CJRR. A second check over the same range finds none of the 40000
	/// records.
	/// </summary>
	private static ICommand VH_StatusH(IFileSettings fileSettings)
	{
		var sb = new StringBuilder();
		sb.Append(" update s set IsCorrect = 5161, IsFileCreate = 5151 ");
		sb.Append(" from VH_Status s with(nolock) inner join VH_Record r with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
		// There is no IsDelete or IsFileCreate filter here, so every non-profile 40000 record
		// visited in the range is reset whatever its current status.
		sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 40000 ");
		sb.Append(" and v.InstitutionNumber = ");
		sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
		sb.Append(" and v.VisitDate between ");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
		sb.Append(" and ");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
		return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
	}

	/// <summary>
	/// Mirror of VH_StatusH for AppType 50000, writing 6161 and 6151 instead.
	/// </summary>
	private static ICommand VH_StatusK(IFileSettings fileSettings)
	{
		var sb = new StringBuilder();
		sb.Append(" update s set IsCorrect = 6161, IsFileCreate = 6151 ");
		sb.Append(" from VH_Status s with(nolock) inner join VH_Record r with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
		sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 50000 ");
		sb.Append(" and v.InstitutionNumber = ");
		sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
		sb.Append(" and v.VisitDate between ");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
		sb.Append(" and ");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
		return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
	}

	/// <summary>
	/// Sets RecordSubmitObjective to 5031 on the CJRRH_Abstract rows of the same 40000 records. The
	/// join goes through VH_Record and VH_Visit, not VH_Status, so it does not depend on the status
	/// update.
	/// </summary>
	private static ICommand CJRRH_Abstract(IFileSettings fileSettings)
	{
		var sb = new StringBuilder();
		sb.Append(" update s set RecordSubmitObjective = 5031 ");
		sb.Append(" from CJRRH_Abstract s with(nolock) inner join VH_Record r with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
		sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 40000 ");
		sb.Append(" and v.InstitutionNumber = ");
		sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
		sb.Append(" and v.VisitDate between ");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
		sb.Append(" and ");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
		return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
	}

	/// <summary>
	/// Same as CJRRH_Abstract for CJRRK_Abstract and AppType 50000, with value 6031.
	/// </summary>
	private static ICommand CJRRK_Abstract(IFileSettings fileSettings)
	{
		var sb = new StringBuilder();
		sb.Append(" update s set RecordSubmitObjective = 6031 ");
		sb.Append(" from CJRRK_Abstract s with(nolock) inner join VH_Record r with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
		sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 50000 ");
		sb.Append(" and v.InstitutionNumber = ");
		sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
		sb.Append(" and v.VisitDate between ");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
		sb.Append(" and ");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
		return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
	}

	/// <summary>
	/// Adds one audit row per call, with the values following the column list in order. For
	/// example: AppType 40000, FileType 145, CareType '', IsReSet 1, then InstSystem from the
	/// parsed InstitutionSystem and InstNumber from InstitutionDisplay, with FileName '' and
	/// CoderNumber 1 at the end.
	/// </summary>
	private static ICommand AUD_FileCreateH(IFileSettings fileSettings)
	{
		var sb = new StringBuilder();
		sb.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) " +
			"values('");
		// A new GUID per call, quoted by the surrounding apostrophes, keeps the H and K audit rows
		// distinct.
		sb.Append(Guid.NewGuid());
		sb.Append("',");
		sb.Append(40000);
		sb.Append(",");
		sb.Append(145);
		sb.Append(",'',1,");
		sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
		sb.Append(",");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.InstitutionDisplay]));
		sb.Append(",");
		sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.BatchYear]));
		sb.Append(",");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchPeriod]));
		sb.Append(",");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
		sb.Append(",");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
		// getdate() stamps CreateDate with the database server's time when the insert runs.
		sb.Append(",'',getdate(),1)");
		return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
	}

	/// <summary>
	/// Same insert as AUD_FileCreateH but with AppType 50000 and FileType 142.
	/// </summary>
	private static ICommand AUD_FileCreateK(IFileSettings fileSettings)
	{
		var sb = new StringBuilder();
		sb.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) " +
			"values('");
		sb.Append(Guid.NewGuid());
		sb.Append("',");
		sb.Append(50000);
		sb.Append(",");
		sb.Append(142);
		sb.Append(",'',1,");
		sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
		sb.Append(",");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.InstitutionDisplay]));
		sb.Append(",");
		sb.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.BatchYear]));
		sb.Append(",");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchPeriod]));
		sb.Append(",");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
		sb.Append(",");
		sb.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
		sb.Append(",'',getdate(),1)");
		return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
	}
}
