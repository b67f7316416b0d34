/*
 * Builds, but does not run, two statements that flag the later records in a link as invalid and
 * attach a message to them. Both statements pick the same records: not deleted, AppID outside
 * 100003 and 100004, IsFileCreate 9971, same LinkID, a RecordID other than the given one and an
 * AppID above the module's numeric ID. The caller receives the command set and must execute it.
 */
using LORLANIX.ClassInterfaces;
using System.Data;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cSetAssessmentLinkErrorVALREFEN
    {
        /// <summary>
        /// Returns null rather than an empty set when either ID is zero or negative, so callers
        /// must check for null before running the result.
        /// </summary>
        public static ICommands Execute(eModuleID moduleID, long linkID, long recordID)
        {
            if (linkID <= 0 || recordID <= 0)
                return null;

            ICommands commands = new cCommands();
            commands.Include(IsValidCommand(moduleID, linkID, recordID));
            commands.Include(MessageCommand(moduleID, linkID, recordID));
            return commands;
        }

        /// <summary>
        /// Sets IsValid to 9953 on the matching VH_Status rows; rows already at 9953 are skipped.
        /// For example, with recordID 11 and linked records 10, 11 and 12, only 10 and 12 are
        /// considered, and each only if its AppID exceeds the module's numeric ID.
        /// </summary>
        private static ICommand IsValidCommand(eModuleID moduleID, long linkID, long recordID)
        {
            ICommand command = new cCommand(eCommandType.TextStatement,
                " update s set s.IsValid = 9953 " +
                " from VH_Record r inner join VH_Status s on r.RecordID = s.RecordID  " +
                " where (r.IsDelete is null or r.IsDelete = 0) and AppID not in (100003, 100004) and s.IsFileCreate = 9971 and s.IsValid <> 9953 and r.LinkID = @lID and r.RecordID <> @rID and r.AppID > @aID ",
                "");
            command.Parameters.Include(new cParameter("@aID", DbType.Int32, 0, (int)moduleID));
            command.Parameters.Include(new cParameter("@lID", DbType.Int32, 0, linkID));
            command.Parameters.Include(new cParameter("@rID", DbType.Int32, 0, recordID));
            return command;
        }

        /// <summary>
        /// Inserts one message with key '000330' for each matching record, using newID() for both
        /// MessageID and BatchKey.
        /// </summary>
        private static ICommand MessageCommand(eModuleID moduleID, long linkID, long recordID)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append(" insert into [dbo].[MSG_Messages] ([MessageID],[BatchKey],[RecordID],[OccurrenceNumber],[MessageType],[MessageKey],[MessageNumber],[MessageText],[RuleNumber],[RuleText]) ");
            commandText.Append(" select newID(), newID(), r.RecordID, 0, 5, '000330', '000330', 'Corresponding Assessment is not valid (this error prevents this assessement from being sent before it)', '', '' ");
            commandText.Append(" from VH_Record r inner join VH_Status s on r.RecordID = s.RecordID ");
            // Unlike IsValidCommand, this filter does not test IsValid, so a record already at
            // 9953 still receives the message if it has none.
            commandText.Append(" where (r.IsDelete is null or r.IsDelete = 0) and AppID not in (100003, 100004) and s.IsFileCreate = 9971 ");
            // Skips records that already have any '000330' message, so running the set again adds
            // no second copy.
            commandText.Append(" and r.RecordID not in (select RecordID from MSG_Messages  where MessageKey = '000330') ");
            commandText.Append(" and r.LinkID = @lID and r.RecordID <> @rID and r.AppID > @aID ");

            ICommand command = new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
            command.Parameters.Include(new cParameter("@aID", DbType.Int32, 0, (int)moduleID));
            command.Parameters.Include(new cParameter("@lID", DbType.Int32, 0, linkID));
            command.Parameters.Include(new cParameter("@rID", DbType.Int32, 0, recordID));
            return command;
        }
    }
}
