/*
 * Runs the FetchPatientVisitList stored procedure for a source and a target patient and returns
 * its data set without inspecting it.
 */
using System;
using System.Data;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;

namespace LORLANIX.Tools
{
	internal static class cFetchMergeVisitList
	{
		public static DataSet Execute(long source, long target)
		{
			DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(source, target));
			return ds;
		}

		private static ICommand Command(long source, long target)
		{
			ICommand c = new cCommand(eCommandType.StoredProcedure, "FetchPatientVisitList");
			// Each ID is turned into its decimal string and bound as an input parameter named
			// after its role.
			c.Parameters.Include(new cParameter("@SourcePatientID", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, source.ToString()));
			c.Parameters.Include(new cParameter("@TargetPatientID", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, target.ToString()));
			return c;
		}
	}
}
