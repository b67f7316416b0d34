using System;

namespace LORLANIX.WinRecs.ReportSchedule
{
	/// <summary>
	/// Process-wide database settings: CreateInstance stores the server and database, and each GetInstance call
	/// returns a new cDataAccessSQL built from them.
	/// </summary>
	public static class cDataAccess
	{
		private static readonly object thisLock = new object();

		private static string serverName;
		private static string databaseName;

		public static bool IsInitialized { get; private set; }

		public static IDataAccess GetInstance()
		{
			if (!IsInitialized)
			{
				throw new InvalidOperationException("Data access has not been initialized.");
			}

			return new cDataAccessSQL(serverName, databaseName);
		}

		public static void CreateInstance(eDataSource dataSource, string serverName, string databaseName)
		{
			if (string.IsNullOrWhiteSpace(serverName))
			{
				throw new ArgumentException("Server name may not be blank.");
			}

			if (string.IsNullOrWhiteSpace(databaseName))
			{
				throw new ArgumentException("Database name may not be blank.");
			}

			lock (thisLock)
			{
				cDataAccess.serverName = serverName;
				cDataAccess.databaseName = databaseName;
				IsInitialized = true;
			}
		}
	}
}
