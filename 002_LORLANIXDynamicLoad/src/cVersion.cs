/*
 * Process-wide cache of version data read from the W3_Version table. GetInstance creates the
 * instance on first use under a lock with a double null check, so callers racing on first use run
 * the query once. CreateInstance queries the table and replaces the cached instance on every call.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.DynamicLoad
{
	public class cVersion
	{
		private static cVersion version = null;
		private static object versionLock = new Object();

		public string FullVersion {get; private set; }
		public string Build { get; private set; }

        /// <summary>
        /// Grouper assembly version you are working with.
        /// </summary>
        public string Grouper { get; private set; }
        public string codeSmart { get; private set; }

        cVersion()
		{
        }

		/// <summary>
		/// GetInstance
		/// </summary>
		/// <returns>cVersion</returns>
		public static cVersion GetInstance()
		{
			if(version == null)
			{
				lock(versionLock)
				{
					// The second check inside the lock stops a thread that waited for the lock
					// from querying again after another thread has filled the cache.
					if(version == null)
					{
						CreateInstance();
					}
				}
			}
			if(version == null)
				throw new SystemException("Version object is null (use CreateInstance method to initialize).");
			return version;
		}


		/// <summary>
		/// CreateInstance
		/// </summary>
		/// <returns>cVersion</returns>
		public static cVersion CreateInstance()
		{
			using (var ds = cDataAccess.GetInstance().RetrieveStatement(Command()))
			{
				// A null DataSet or an empty first table throws; with several rows only the first
				// is used, and a DBNull column becomes an empty string through ToString.
				if (ds == null || ds.Tables[0].Rows.Count == 0)
					throw new SystemException("Could not find record to load version information");

				version = new cVersion();

				version.FullVersion = ds.Tables[0].Rows[0]["FullVersion"].ToString();
				version.Build = ds.Tables[0].Rows[0]["Build"].ToString();
				version.Grouper = ds.Tables[0].Rows[0]["Grouper"].ToString();
				version.codeSmart = ds.Tables[0].Rows[0]["codeSmart"].ToString();
			}

			return version;
		}

		/// <summary>
		/// Command
		/// </summary>
		/// <returns>ICommand</returns>
		static ICommand Command()
		{
			return new cCommand(eCommandType.TextStatement, "select FullVersion, Build, Grouper, codeSmart from W3_Version", "");
		}
	}
}
