/*
 * Builds an ad hoc SQL query for non-deleted profile records of one module type and returns their
 * RecordID and ProfileName as a DataSet, sorted by name. Command builds the text, optionally
 * narrowed by region and hospital link IDs. Execute runs it through the data access instance's
 * RetrieveStatement.
 */
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs;

public static class cFetchAbstractProfileList
{
	public static DataSet Execute(ClassInterfaces.eModuleType moduleType, ClassInterfaces.IUserProfileLinks regionProfileLinks, ClassInterfaces.IUserProfileLinks hospitalProfileLinks)
	{
		return DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(moduleType, regionProfileLinks, hospitalProfileLinks));
	}
	private static ClassInterfaces.ICommand Command(ClassInterfaces.eModuleType moduleType, ClassInterfaces.IUserProfileLinks regionProfileLinks, ClassInterfaces.IUserProfileLinks hospitalProfileLinks)
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("select p.RecordID, p.ProfileName from VH_Profile p with(nolock) inner join VH_Record r with(nolock) on p.RecordID = r.RecordID ");
		sb.Append("where r.IsProfile = 1 and (r.IsDelete is null or r.IsDelete = 0) and r.AppType = ");
		// The enum's integer value is written straight into the SQL text.
		sb.Append((int)moduleType);
		if (regionProfileLinks.Count > 0)
		{
			// The leading 0 keeps the IN list valid before the comma-prefixed IDs; links 5 and 7
			// give "in (0,5,7)".
			sb.Append(" and (r.RegionID is null or r.RegionID in (0");
			foreach (ClassInterfaces.IUserProfileLink link in regionProfileLinks)
			{
				sb.Append(",");
				sb.Append(link.LinkID);
			}
			sb.Append(")) ");
		}
		// An empty collection adds no hospital filter.
		if (hospitalProfileLinks.Count > 0)
		{
			sb.Append(" and (r.HospitalID is null or r.HospitalID in (0");
			foreach (ClassInterfaces.IUserProfileLink link in hospitalProfileLinks)
			{
				sb.Append(",");
				sb.Append(link.LinkID);
			}
			sb.Append(")) ");
		}
		sb.Append(" order by p.ProfileName ");
		return new DataAccess.cCommand(ClassInterfaces.eCommandType.TextAdHocQuery, sb.ToString(), "");
	}
}
