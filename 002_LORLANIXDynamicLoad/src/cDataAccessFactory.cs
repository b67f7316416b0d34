using LORLANIX.Utils.Logging;

namespace LORLANIX.DynamicLoad {
    public static class cDataAccessFactory {

        /// <summary>
        /// Saves the server and database, then opens a test connection so a wrong server or
        /// database fails here.
        /// </summary>
        public static bool Create(bool force, eDataSource dataSource, string serverName, string databaseName) {

            IDataAccess dataAccess = cDataAccess.GetInstance();

            /* If instance is not forced to retstart and its settings have already been saved - quit. */
            if (!force && dataAccess.ServerName != null) {
                return true;
            }

            using (dataAccess) {
            }

            cDataAccess.CreateInstance(dataSource, serverName, databaseName);
            cDataAccess.GetInstance().Connect();

            return true;
        }
    }
}
