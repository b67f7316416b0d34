/*
 * Holds process-wide connection settings: CreateInstance validates and stores them, and
 * GetInstance uses them to return a new cDataAccessSQL on each call. CreateInstance must succeed
 * first; until it does, GetInstance throws.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.DataAccess
{
    public static class cDataAccess
    {
        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();
        /// <summary>
        /// Guards CreateInstance so that concurrent calls store one complete set of values at a
        /// time. GetInstance reads the fields without taking this lock.
        /// </summary>
        private static readonly object thisLock = new object();

        private static eDataSource dataSource;
        private static string serverName;
        private static string databaseName;
        private static bool isInitialized = false;

        public static bool IsInitialized {get{ return isInitialized; } }


        public static IDataAccess GetInstance()
        {
            if (!IsInitialized)
            {
                throw Log.Exception(new WinRecsException(eWinRecsExceptionType.NO_OBJECT, "Data access has not been initialized."));
            }


            return new cDataAccessSQL(serverName, databaseName);
        }


        internal static void CreateInstance(eDataSource dataSource, string serverName, string databaseName)
        {
            lock(thisLock)
            { 
                // Null is checked before blank, so null input reports NULL_VALUE rather than
                // BLANK_VALUE. Each failure throws the exception that Log.Exception returns.
                if (serverName == null)
                {
                    throw Log.Exception(new WinRecsException(eWinRecsExceptionType.NULL_VALUE, "Server name may not be null."));
                }

                if (string.IsNullOrWhiteSpace(serverName))
                {
                    throw Log.Exception(new WinRecsException(eWinRecsExceptionType.BLANK_VALUE, "Server name may not be blank."));
                }

                if (databaseName == null)
                {
                    throw Log.Exception(new WinRecsException(eWinRecsExceptionType.NULL_VALUE, "Database name may not be null."));
                }

                if (string.IsNullOrWhiteSpace(databaseName))
                {
                    throw Log.Exception(new WinRecsException(eWinRecsExceptionType.BLANK_VALUE, "Database name may not be blank."));
                }


                // Every check runs before any field is written, so a rejected call leaves the
                // earlier settings and the initialized flag unchanged. A later valid call replaces
                // them.
                cDataAccess.dataSource = dataSource;
                cDataAccess.serverName = serverName;
                cDataAccess.databaseName = databaseName;

                isInitialized = true;

                if (Log != null) Log.Trace("Initialized cDataAccessWith new calues.", 1, 1);
            }
        }
    }
}
