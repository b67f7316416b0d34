/*
 * Returns the hospitals valid on the current server date, with each hospital's ID, its code and
 * its description, ordered by code, as a DataSet through cDataAccess.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using System.Data;
    using System.Text;

    internal static class cDEF_GetHospital
    {
        #region Business command for cDEF_Information
		internal static DataSet Execute()
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command());
		}

		private static ICommand Command()
		{
            StringBuilder strSQL = new StringBuilder();
			// The ID column's heading is a single space. A missing code or description comes back
			// as an empty string.
			strSQL.Append("select RecordID as [ ], isnull(UserCode, '') as [Hospital], isnull(UserDescription, '') as [Hospital Description] ");
			// Between includes both ends. A row with a null ValidFrom or ValidTo is never
			// returned.
			strSQL.Append("from dbo.HOSP_LookUp  with(nolock) where getdate() between validfrom and validto order by UserCode ");
			ICommand cmd = new cCommand(eCommandType.TextStatement, strSQL.ToString());
			return cmd;
		}

		#endregion
    }
}
