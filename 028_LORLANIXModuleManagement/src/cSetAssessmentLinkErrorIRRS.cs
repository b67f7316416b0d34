/*
 * Builds two SQL commands over records sharing a link ID, other than the given record. Each
 * targets records that are not deleted, whose file-creation status holds a particular code and
 * whose visit date is later than the given one. One command sets those records' IsValid status to
 * a fixed code; the other writes a message row for each of them.
 */
using System;
using System.Text;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cSetAssessmentLinkErrorIRRS
    {
        public static ICommands Execute(long linkID, long recordID, string visitDate)
        {
            return null;
        }

        /// <summary>
        /// Rows already holding the target IsValid code are skipped, so running it again changes
        /// nothing more.
        /// </summary>
        private static ICommand IsValidCommand(long linkID, long recordID, string visitDate)
        {
            cCommand command = new cCommand(eCommandType.StoredProcedure, @" update s set s.IsValid = 27082 from VH_Record r inner join VH_Status s on r.RecordID = s.RecordID inner join VH_Visit v on r.RecordID = v.RecordID where (r.IsDelete is null or r.IsDelete = 0) and s.IsFileCreate = 27090 and s.IsValid <> 27082 and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate > @vDate ", string.Empty);

            command.Parameters.Include(new cParameter("@lID", DbType.Int32, 0, linkID));
            command.Parameters.Include(new cParameter("@rID", DbType.Int32, 0, recordID));
            // The visit date is compared as a string of up to 10 characters, so it only orders
            // like a date when stored in a sortable text format.
            command.Parameters.Include(new cParameter("@vDate", DbType.String, 10, visitDate));

            return command;
        }

        /// <summary>
        /// Each inserted message is type 5, keyed 'CorrespondAssessCCRS', with new GUIDs for both
        /// the message ID and the batch key.
        /// </summary>
        private static ICommand MessageCommand(long linkID, long recordID, string visitDate)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into [dbo].[MSG_Messages] ([MessageID],[BatchKey],[RecordID],[OccurrenceNumber],[MessageType],[MessageKey],[MessageNumber],[MessageText],[RuleNumber],[RuleText]) ");
            sb.Append(" select newID(), newID(), r.RecordID, 0, 5, 'CorrespondAssessCCRS', '', 'Corresponding Assessment is not valid (this error prevents this assessement from being sent before it)', '', '' ");
            sb.Append(" from VH_Record r inner join VH_Status s on r.RecordID = s.RecordID inner join VH_Visit v on r.RecordID = v.RecordID ");
            sb.Append(" where (r.IsDelete is null or r.IsDelete = 0) and s.IsFileCreate = 27090 ");
            // Records that already have a message with this key are excluded, so this command
            // gives each record at most one such message.
            sb.Append(" and r.RecordID not in (select RecordID from MSG_Messages " +
                      " where MessageKey = 'CorrespondAssessCCRS') ");
            sb.Append(" and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate > @vDate ");

            cCommand command = new cCommand(eCommandType.StoredProcedure, sb.ToString(), string.Empty);
            command.Parameters.Include(new cParameter("@lID", DbType.Int32, 0, linkID));
            command.Parameters.Include(new cParameter("@rID", DbType.Int32, 0, recordID));
            command.Parameters.Include(new cParameter("@vDate", DbType.String, 10, visitDate));

            return command;
        }
    }
}
