using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    /// <summary>
    /// Sets up data access so that access to the database is possible
    /// </summary>
    internal static class cInitDataAccessEE
    {
        internal static string Execute(eDataSource dataSource, string serverName, string databaseName)
        {
            try
            {
                cDataAccessFactory.Create(false, dataSource, serverName, databaseName);
                return "";
            }
            catch (WinRecsException we)
            {
                return we.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
