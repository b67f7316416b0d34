/*
 * Builds two commands aimed at the link's other records that are not flagged deleted, have
 * IsFileCreate 312731 and have a visit date later than the one given. The first sets their
 * VH_Status.IsValid to 312703; the second adds a message row with key '000100' for each of them.
 * Execute only assembles the set, and running it is left to the caller.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    // created for carbon copies
    internal static class cSetAssessmentLinkErrorMHRS
    {
        public static ICommands Execute(long linkID, long recordID, string visitDate)
        {
            // Either ID at zero or below yields null rather than an empty set, so callers must
            // check for null before executing.
            if (linkID <= 0 || recordID <= 0)
            {
                return null;
            }
            cCommands cmds = new cCommands();
            cmds.Include(IsValidCommand(linkID, recordID, visitDate));
            cmds.Include(MessageCommand(linkID, recordID, visitDate));
            return cmds;
        }

        /// <summary>
        /// The IsValid &lt;&gt; 312703 condition skips rows that already carry that value, so a
        /// repeat run updates only newly matching records.
        /// </summary>
        private static ICommand IsValidCommand(long linkID, long recordID, string visitDate)
        {
            cCommand cmd = new cCommand(eCommandType.TextStatement, @"
                update s
                set s.IsValid = 312703
                from VH_Record r
                inner join VH_Status s on r.RecordID = s.RecordID
                inner join VH_Visit v on r.RecordID = v.RecordID
                where (r.IsDelete is null or r.IsDelete = 0) and s.IsFileCreate = 312731
                and s.IsValid <> 312703 and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate > @vDate
            ");
            cmd.Parameters.Include(new cParameter("@lID", DbType.Int32, 0, linkID));
            cmd.Parameters.Include(new cParameter("@rID", DbType.Int32, 0, recordID));
            cmd.Parameters.Include(new cParameter("@vDate", DbType.String, 10, visitDate));
            return cmd;
        }

        /// <summary>
        /// The record filters repeat those of IsValidCommand except the IsValid test, so the rows
        /// this insert selects do not depend on whether the update ran first.
        /// </summary>
        private static ICommand MessageCommand(long linkID, long recordID, string visitDate)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into [dbo].[MSG_Messages] ([MessageID],[BatchKey],[RecordID],[OccurrenceNumber],[MessageType],[MessageKey],[MessageNumber],[MessageText],[RuleNumber],[RuleText]) ");
            sb.Append(" select newID(), newID(), r.RecordID, 0, 5, '000100', '000100', 'Corresponding Assessment is not valid (this error prevents this assessement from being sent before it)', '', '' ");
            sb.Append(" from VH_Record r inner join VH_Status s on r.RecordID = s.RecordID inner join VH_Visit v on r.RecordID = v.RecordID ");
            sb.Append(" where (r.IsDelete is null or r.IsDelete = 0) and s.IsFileCreate = 312731 ");
            // This subquery stops a second '000100' message from being added to a record that
            // already has one, so repeated calls add nothing new for the same records.
            sb.Append(" and r.RecordID not in (select RecordID from MSG_Messages  where MessageKey = '000100') ");
            sb.Append(" and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate > @vDate ");
            cCommand cmd = new cCommand(eCommandType.TextStatement, sb.ToString());
            cmd.Parameters.Include(new cParameter("@lID", DbType.Int32, 0, linkID));
            cmd.Parameters.Include(new cParameter("@rID", DbType.Int32, 0, recordID));
            cmd.Parameters.Include(new cParameter("@vDate", DbType.String, 10, visitDate));
            return cmd;
        }
    }
}
