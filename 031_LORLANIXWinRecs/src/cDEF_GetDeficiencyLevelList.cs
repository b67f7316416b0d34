/*
 * Runs the stored procedure P_FetchDeficiencyLettersByProvider with a level and a hospital ID and
 * returns its result as a DataSet through cDataAccess.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using System;
    using System.Data;

    internal static class cDEF_GetDeficiencyLevelList
    {
        #region Business command for cDEF_Information
		internal static DataSet Execute(long Level, long Hospital)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(Level, Hospital));
		}

		private static ICommand Command(long Level, long Hospital)
		{
			cCommand cmd = new cCommand(eCommandType.StoredProcedure, "P_FetchDeficiencyLettersByProvider");
			// Both long arguments are sent as text with Int32 as their type, so they must fit in
			// the Int32 range.
			cmd.Parameters.Include(new cParameter("@Level", ParameterDirection.Input, DbType.Int32, 0, Level.ToString()));
			cmd.Parameters.Include(new cParameter("@HospID", ParameterDirection.Input, DbType.Int32, 0, Hospital.ToString()));
			return cmd;
		}
        #endregion
    }
}
