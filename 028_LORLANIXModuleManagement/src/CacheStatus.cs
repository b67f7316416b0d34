/*
 * Reads and clears a dirty flag in the W3_CacheStatus table, one row per login type and cache
 * type, through the shared cDataAccess instance. cGetProfileRefreshCacheStatus reports whether the
 * matching row is marked dirty. cSetProfileRefreshCacheStatus writes 0 to that same row's IsDirty.
 * A caller that finds the flag set can refresh its cache and then clear the flag.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cGetProfileRefreshCacheStatus
    {
        internal static bool Execute(eLogInType logType, eCacheType cacheType)
        {
            // ExecuteScalar returns the single IsDirty value, and Convert.ToBoolean turns any
            // nonzero value into true.
            return Convert.ToBoolean(cDataAccess.GetInstance().ExecuteScalar(Command(logType, cacheType)));
        }

        private static ICommand Command(eLogInType logType, eCacheType cacheType)
        {
            // isnull turns a null IsDirty into 0, so a row whose flag was never set reads as
            // false.
            var command = new cCommand(eCommandType.TextStatement, "select isnull(IsDirty, 0) from W3_CacheStatus where [CacheType] = @cacheType and [LogInType] = @logType");
            command.Parameters.Include(new cParameter("@cacheType", DbType.Int32, 0, (int)cacheType));
            command.Parameters.Include(new cParameter("@logType", DbType.Int32, 0, (int)logType));
            return command;
        }
    }

    internal static class cSetProfileRefreshCacheStatus
    {
        internal static void Execute(eLogInType logType, eCacheType cacheType)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(logType, cacheType));
        }

        private static ICommand Command(eLogInType logType, eCacheType cacheType)
        {
            var command = new cCommand(eCommandType.TextStatement, "update W3_CacheStatus set IsDirty = @isDirty where [CacheType] = @cacheType and [LogInType] = @logType");
            // IsDirty is always written as 0, so this class only clears the flag and never sets
            // it.
            command.Parameters.Include(new cParameter("@isDirty", DbType.Int32, 0, 0));
            command.Parameters.Include(new cParameter("@cacheType", DbType.Int32, 0, (int)cacheType));
            command.Parameters.Include(new cParameter("@logType", DbType.Int32, 0, (int)logType));
            return command;
        }
    }
}
