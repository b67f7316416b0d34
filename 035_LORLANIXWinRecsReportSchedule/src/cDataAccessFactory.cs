/*
 * Sets up the shared cDataAccess instance, skipping the rebuild when one exists unless force is
 * true; returns true.
 */
namespace LORLANIX.WinRecs.ReportSchedule
{
	public static class cDataAccessFactory
	{
		public static bool Create(bool force, eDataSource dataSource, string serverName, string databaseName)
		{
			if (force == false && cDataAccess.IsInitialized == true)
			{
				return true;
			}

			cDataAccess.CreateInstance(dataSource, serverName, databaseName);
			return true;
		}
	}
}
