/*
 * Keeps the server and database names in static fields and builds a new cDataAccessSQL from them
 * on every GetInstance call. CreateInstance validates and stores the names, so it must run before
 * GetInstance returns a usable object.
 */
using System;
using LORLANIX.Utils.Logging;

namespace LORLANIX.DynamicLoad {
    /*
     * Holds the database settings and creates data access objects.
     */
    public static class cDataAccess {

        private static readonly ILogger Log = Utils.Logging.Log.GetLogger();

        private static object thisLock = new object();

        private static string serverName = null;
        private static string databaseName = null;

        /// <summary>
        /// Returns a fresh object on each call; before CreateInstance runs, both names are null.
        /// </summary>
        public static IDataAccess GetInstance() { return new cDataAccessSQL(serverName, databaseName); }

        public static void CreateInstance(eDataSource dataSource, string serverName, string databaseName) {

            if (serverName == null) {
                throw Log.Exception(new SystemException("Server name may not be null."));
            }
            if (serverName.Trim() == string.Empty) {
                throw Log.Exception(new SystemException("Server name may not be blank."));
            }
            if (databaseName == null) {
                throw Log.Exception(new SystemException("Database name may not be null."));
            }
            if (databaseName.Trim() == string.Empty) {
                throw Log.Exception(new SystemException("Database name may not be blank."));
            }

            // Assigns both names under one lock, so concurrent CreateInstance calls cannot
            // interleave their writes.
            lock (thisLock) {
                cDataAccess.serverName = serverName;
                cDataAccess.databaseName = databaseName;
            }
        }
    }
}
