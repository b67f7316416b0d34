/*
 * Removes the rows of one IRRS record from a fixed list of tables by issuing one DELETE per table
 * through the shared cDataAccess instance. Execute walks the shared VH_ tables, then each IRRS
 * section, visit, option, project and user-defined table, and finally the submission tables. Each
 * statement goes out in its own ExecuteStatement call rather than as one batch. Submission history
 * rows with SubmitType 189, and the messages attached to them, are kept.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;
namespace LORLANIX.WinRecs
{
    public static class cPurgeIRRS
    {
        public static void Execute(long recordID)
        {
            IDataAccess dataAccess = cDataAccess.GetInstance();

            // A table with no rows for recordID is simply unaffected, so the full list can run for
            // a record that lacks some sections.
            dataAccess.ExecuteStatement(Command("VH_Profile", recordID));
            dataAccess.ExecuteStatement(Command("VH_Record", recordID));
            dataAccess.ExecuteStatement(Command("VH_Demographic", recordID));
            dataAccess.ExecuteStatement(Command("VH_Visit", recordID));
            dataAccess.ExecuteStatement(Command("VH_Status", recordID));
            dataAccess.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            dataAccess.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecA", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecAD", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecB", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecC", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecD", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecE", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecF", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecG", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecH", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecI", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecI_Diagnosis", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecJ", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecK", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecL", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecM", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecN", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecN_Medication", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecO", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecP", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecQ", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecR", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_SecS", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_Visit", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_Ancillary", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_BasicOption", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_Project", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_UserDefinedSet1", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_UserDefinedSet2", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_UserDefinedSet3", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_UserDefinedSet4", recordID));
            dataAccess.ExecuteStatement(Command("IRRS_UserDefinedSet5", recordID));
            // Messages must be deleted before history, because their filter joins
            // IRRS_SubmitHistory on TransID to read SubmitType. If the history rows were gone
            // first, the join would match nothing and the messages would remain.
            dataAccess.ExecuteStatement(CommandSubmitMessages(recordID));
            dataAccess.ExecuteStatement(CommandSubmitHistory(recordID));
        }


        /// <summary>
        /// Builds a statement of the form 'delete &lt;table&gt; where RecordID = &lt;id&gt;',
        /// relying on the optional FROM keyword in T-SQL. For example, Command("VH_Visit", 42)
        /// yields ' delete VH_Visit where RecordID = 42'. tableName is placed into the text
        /// verbatim.
        /// </summary>
        private static ICommand Command(string tableName, long recordID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete ");
            sb.Append(tableName);
            sb.Append(" where RecordID = ");
            sb.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        /// <summary>
        /// A message is removed only when it has this RecordID and a matching history row whose
        /// SubmitType is not 189. Because of the inner join, a message with no history row is kept.
        /// </summary>
        private static ICommand CommandSubmitMessages(long recordID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete s ");
            sb.Append(" from IRRS_SubmitMessages s ");
            sb.Append(" inner join IRRS_SubmitHistory h on h.TransID = s.TransID ");
            sb.Append(" where h.SubmitType <> 189 and s.RecordID = ");
            sb.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        /// <summary>
        /// Rows with SubmitType 189 survive, and so does a null SubmitType, since it also fails the
        /// &lt;&gt; test.
        /// </summary>
        private static ICommand CommandSubmitHistory(long recordID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete IRRS_SubmitHistory where SubmitType <> 189 and RecordID = ");
            sb.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
