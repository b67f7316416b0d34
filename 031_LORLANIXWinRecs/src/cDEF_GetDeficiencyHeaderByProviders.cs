/*
 * Takes a comma-separated list of provider numbers and returns the distinct deficiency numbers
 * linked to them. Only records with one of the listed statuses and positive DefDays are kept, and
 * the volume must be in a location flagged Y or have no location. A hospital filter is optional.
 * The split into single providers is done on the server in the same batch, and Execute returns the
 * DataSet from cDataAccess.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using System.Data;
    using System.Text;

    internal static class cDEF_GetDeficiencyHeaderByProviders
    {
        #region Business command for cDEF_Information
		internal static DataSet Execute(string Provider, long HospitalLink)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(Provider, HospitalLink));
		}

		private static ICommand Command(string Provider, long HospitalLink)
		{
            StringBuilder strSQL = new StringBuilder();
			// Row-count messages from the table variable inserts are turned off, so the batch
			// reports only the final select.
			strSQL.AppendLine("set nocount on");
			// A null list becomes an empty string, which gives no providers and so no rows. Single
			// quotes are doubled so the text stays inside the literal.
			strSQL.AppendLine("declare	@SearchString varchar(max) = '" + (Provider ?? string.Empty).Replace("'", "''") + "' ");
			strSQL.AppendLine("DECLARE @Sql varchar(max)");
			strSQL.AppendLine("Declare @Doctor varchar(100)");
			strSQL.AppendLine("");
			strSQL.AppendLine("declare @i int, @j int");
			strSQL.AppendLine("declare @Provider table (");
			strSQL.AppendLine("        Provider  int)");
			strSQL.AppendLine("set @sql = @SearchString");
			strSQL.AppendLine("if @sql is null set @sql = ''");
			// Each pass takes off one entry up to the next comma. For example, with '12,34' the
			// first pass finds the comma at position 3, keeps '12' and leaves '34'. The second
			// pass finds no comma, keeps '34' and empties the string. A trailing comma adds no
			// empty entry. Each entry goes into an int column, so an entry that is not a number
			// makes the batch fail.
			strSQL.AppendLine("while(len(@sql) > 0)");
			strSQL.AppendLine("begin");
			strSQL.AppendLine("    set @j = charindex(',', @Sql)            ");
			strSQL.AppendLine("    if @j > 0");
			strSQL.AppendLine("    begin ");
			strSQL.AppendLine("        set @Doctor = left(@Sql, @j - 1)");
			strSQL.AppendLine("        set @sql = right(@Sql, len(@sql) - @j)");
			strSQL.AppendLine("    end");
			strSQL.AppendLine("    else");
			strSQL.AppendLine("    begin");
			strSQL.AppendLine("        set @Doctor = @sql");
			strSQL.AppendLine("        set @sql = ''");
            strSQL.AppendLine("    end");
			strSQL.AppendLine("    insert @Provider values(@Doctor)");
			strSQL.AppendLine("end");
			// Distinct merges the duplicates that come from a provider listed twice or several
			// providers sharing a record.
			strSQL.AppendLine("select Distinct m.DeficiencyNumber ");
			strSQL.AppendLine("from @Provider D ");
			strSQL.AppendLine("    inner join dbo.DEF_Provider p on d.Provider = p.ProviderNumber ");
			strSQL.AppendLine("    inner join dbo.DEF_Record M on P.RecordID  = M.RecordID ");
			strSQL.AppendLine("    inner join dbo.DEF_Information I on I.RecordID  = M.RecordID ");
            strSQL.AppendLine("	inner JOIN LU_DEF_Status S ON I.Status = S.RecordID");
            strSQL.AppendLine("    left  join VOL_Management V on M.VolumeID = V.RecordID");
            strSQL.AppendLine("    left  join LU_LOC_Location Loc on V.CurrentLocation = Loc.RecordID");
            strSQL.AppendLine("    left  join LU_Maintenance YN on Loc.InHospital = YN.RecordID");
			strSQL.AppendLine("where S.ValidateCode in ('0', 'A', '1', '2', '3', '4', '5', 'N') ");
			strSQL.AppendLine ("        and I.DefDays > 0 ");
            // If a location exists but has no matching InHospital lookup, YN.ValidateCode is null
            // and the record is left out.
            strSQL.AppendLine("        and (YN.ValidateCode = 'Y' or isnull(Loc.RecordID, 0) = 0)");
			// A value of zero or less skips the hospital filter.
			if (HospitalLink > 0)
			{
                // A record with a null or zero HospitalID is treated as belonging to the requested
                // hospital, so it always passes.
                strSQL.AppendLine("        and (case when isnull(M.HospitalID, 0) = 0 then " + HospitalLink.ToString() + " else M.HospitalID end) = " + HospitalLink.ToString());
            }
			strSQL.AppendLine("set nocount off");
			ICommand cmd = new cCommand(eCommandType.TextStatement, strSQL.ToString());
			return cmd;
		}
		#endregion
	}
}
