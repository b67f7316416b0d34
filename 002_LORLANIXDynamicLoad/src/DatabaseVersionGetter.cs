using System;

namespace LORLANIX.DynamicLoad
{
    /// <summary>
    /// Responsible for retrieving database version.
    /// </summary>
    public class DatabaseVersionGetter
    {
        public DatabaseVersionGetter()
        {
        }

        /// <summary>
        /// Gets database version for connected database.
        /// </summary>
        /// <returns></returns>
        public Version GetDatabaseVersion()
        {
            try
            {
                var databaseVersion = cVersion.GetInstance();
                var version = new Version(databaseVersion.FullVersion + "." + databaseVersion.Build);
                return version;
            }
            catch (Exception ex)
            {
                LORLANIX.Utils.Logging.Log.GetLogger().Exception(ex);
                throw;
            }
        }
    }
}
