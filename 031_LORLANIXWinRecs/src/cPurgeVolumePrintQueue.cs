/*
 * Deletes print-queue rows, either the listed record IDs or, when the ID string is empty, the
 * whole queue. Any exception is logged and reported as false.
 */
#nullable enable

using System;
using System.Globalization;
using System.Text;

using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cPurgeVolumePrintQueue
    {
        public static bool Execute(string recordIDs)
        {

            try
            {
                cDataAccess.GetInstance().ExecuteStatement(Command(recordIDs));
                return true;
            }
            catch (Exception e)
            {
                LORLANIX.Utils.Logging.Log.GetLogger().Exception(e);
                return false;
            }

        }

        private static ICommand Command(string recordIDs)
        {
            StringBuilder sql = new();

            sql.Append($"delete from dbo.VOL_PrintQueue");
            // An empty recordIDs omits the where clause, so every row in VOL_PrintQueue is
            // deleted.
            if (recordIDs.Length > 0)
            {
                sql.Append(" where RecordID in ("+ ToIdList(recordIDs) +")");
            } 
            return new cCommand(eCommandType.TextStatement, sql.ToString());

        }

        /// <summary>
        /// Parses each comma-separated piece as a long and rejoins the values, so " 12,007" becomes
        /// "12, 7". An empty or non-numeric piece, such as one left by a trailing comma, throws
        /// before any statement runs, and Execute then returns false.
        /// </summary>
        private static string ToIdList(string ids)
        {
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = long.Parse(parts[i].Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }
            return string.Join(", ", parts);
        }

    }
}
