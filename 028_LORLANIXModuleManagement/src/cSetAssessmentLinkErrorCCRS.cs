/*
 * Builds two unexecuted commands for the other records in a link whose VisitDate is later than the
 * given date. One sets their status IsValid to 27082; the other inserts a 'CorrespondAssessCCRS'
 * message for each of them. Execute returns null when either id is zero or negative, so callers
 * must check for null before executing the batch. Both commands share these filters: not deleted
 * (IsDelete null or 0), IsFileCreate 27090, same LinkID, RecordID different from the given one.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;


namespace LORLANIX.ModuleManagement
{
    internal static class cSetAssessmentLinkErrorCCRS
    {
        public static ICommands Execute(long linkID, long recordID, string visitDate)
        {
            if (linkID <= 0 || recordID <= 0) { return null; }

            cCommands update = new cCommands();
            update.Include(IsValidCommand(linkID, recordID, visitDate));
            update.Include(MessageCommand(linkID, recordID, visitDate));

            return update;
        }

        /// <summary>
        /// Rows already at 27082 are excluded, so repeating the call for the same link changes
        /// nothing further.
        /// </summary>
        private static ICommand IsValidCommand(long linkID, long recordID, string visitDate)
        {
            var sqlCommand = new cCommand(eCommandType.TextStatement,

                @" update s set s.IsValid = 27082 from VH_Record r inner join VH_Status s on r.RecordID = s.RecordID " +
                 " inner join VH_Visit v on r.RecordID = v.RecordID where (r.IsDelete is null or r.IsDelete = 0) and s.IsFileCreate = 27090 and s.IsValid <> 27082 " +
                 " and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate > @vDate ", "");

            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int32, 0, linkID));
            sqlCommand.Parameters.Include(new cParameter("@rID", System.Data.DbType.Int32, 0, recordID));
            // VisitDate is compared against a string parameter of size 10, so the comparison
            // follows SQL Server's conversion of that text.
            sqlCommand.Parameters.Include(new cParameter("@vDate", System.Data.DbType.String, 10, visitDate));

            return sqlCommand;
        }

        /// <summary>
        /// Inserts one message per matching record, with fresh newID() values for MessageID and
        /// BatchKey. OccurrenceNumber is 0 and MessageType is 5. The insert does not read IsValid,
        /// so it does not depend on running after IsValidCommand.
        /// </summary>
        private static ICommand MessageCommand(long linkID, long recordID, string visitDate)
        {
            var sql = new StringBuilder();
            sql.Append(" insert into [dbo].[MSG_Messages] ([MessageID],[BatchKey],[RecordID],[OccurrenceNumber],[MessageType],[MessageKey],[MessageNumber],[MessageText],[RuleNumber],[RuleText]) ");
            sql.Append(" select newID(), newID(), r.RecordID, 0, 5, 'CorrespondAssessCCRS', '', 'Corresponding Assessment is not valid (this error prevents this assessement from being sent before it)', '', '' ");
            sql.Append(" from VH_Record r inner join VH_Status s on r.RecordID = s.RecordID inner join VH_Visit v on r.RecordID = v.RecordID ");
            sql.Append(" where (r.IsDelete is null or r.IsDelete = 0) and s.IsFileCreate = 27090 ");
            // A record that already has any 'CorrespondAssessCCRS' message, from this link or an
            // earlier call, gets no second one.
            sql.Append(" and r.RecordID not in (select RecordID from MSG_Messages  where MessageKey = 'CorrespondAssessCCRS') ");
            sql.Append(" and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate > @vDate ");

            var sqlCommand = new cCommand(eCommandType.TextStatement, sql.ToString(), "");

            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int32, 0, linkID));
            sqlCommand.Parameters.Include(new cParameter("@rID", System.Data.DbType.Int32, 0, recordID));
            sqlCommand.Parameters.Include(new cParameter("@vDate", System.Data.DbType.String, 10, visitDate));

            return sqlCommand;
        }

    }
}
