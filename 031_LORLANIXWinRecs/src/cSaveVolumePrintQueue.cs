/*
 * Queues a volume for printing by inserting its record ID and a user ID into VOL_PrintQueue.
 * Execute returns true once the insert has run, and false after logging any exception.
 */
#nullable enable

using System;
using System.Text;

using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cSaveVolumePrintQueue
    {
        public static bool Execute(long RecordID, long UserID)
        {

            try
            {
                cDataAccess.GetInstance().ExecuteStatement(Command(RecordID, UserID));
                return true;
            }
            catch (Exception e)
            {
                LORLANIX.Utils.Logging.Log.GetLogger().Exception(e);
                return false;
            }

        }

        private static ICommand Command(long RecordID, long UserID)
        {
            StringBuilder sql = new();

            // Both values are longs, so the statement contains only numeric literals.
            sql.Append($"insert into dbo.VOL_PrintQueue(RecordID, UserID) values({RecordID.ToString()}, {UserID.ToString()})");
            return new cCommand(eCommandType.TextStatement, sql.ToString());

        }

    }
}
