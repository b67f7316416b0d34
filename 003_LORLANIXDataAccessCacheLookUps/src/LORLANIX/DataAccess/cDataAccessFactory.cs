namespace LORLANIX.DataAccess
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Utils.Logging;

    /// <summary>
    /// The data connection factory determines what type of database will be used, and constructs the proper library to connect to the data.
    /// </summary>
    public static class cDataAccessFactory
    {
        /// <summary>
        /// Creates a data connection object.
        /// </summary>
        /// <param name="force">Deterimines if this data connection is forcibly created when one already exists. Useful for just setting the data type.</param>
        /// <param name="dataSource">Designates the type of database connection to create.</param>
        /// <param name="serverName">The name of the server</param>
        /// <param name="databaseName">The name of the database on the server</param>
        /// <returns>True or false</returns>
        public static bool Create(bool force, eDataSource dataSource, string serverName, string databaseName, ILogger logger = null)
        {
            // When force is set, empty server or database names are allowed through. This is used
            // to set only the data source type.
            if (!force)
            {
                if (serverName == string.Empty || databaseName == string.Empty)
                {
                    return false;
                }
            }

            // The trace is written only when a logger is passed in.
            logger?.Trace("Created New Connection Instance.", 1, 1);
            // The shared instance is replaced even if one already exists.
            cDataAccess.CreateInstance(dataSource, serverName, databaseName);
            return true;
        }
    }
}
