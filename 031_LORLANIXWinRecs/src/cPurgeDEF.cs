/*
 * Deletes every row for one RecordID from the eight DEF tables, one statement each, in the order
 * listed. The purge audit from cAuditPurgeDEF reads DEF_Record, so it has to run before this.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    public static class cPurgeDEF
    {
        #region public static void Execute(long recordID)
        /// <summary>
        /// Runs eight separate deletes through one data-access instance.
        /// </summary>
        public static void Execute(long recordID)
        {
            IDataAccess DataService = cDataAccess.GetInstance();
            DataService.ExecuteStatement(Command("DEF_Record", recordID));
            DataService.ExecuteStatement(Command("DEF_RecordNotes", recordID));
            DataService.ExecuteStatement(Command("DEF_Transfer", recordID));
            DataService.ExecuteStatement(Command("DEF_Provider", recordID));
            DataService.ExecuteStatement(Command("DEF_Information", recordID));
            DataService.ExecuteStatement(Command("DEF_Demographic", recordID));
            DataService.ExecuteStatement(Command("DEF_Activity", recordID));
            DataService.ExecuteStatement(Command("Def_Transfer_History", recordID));
        }
        #endregion

        #region private static ICommand Command(string tableName, long recordID)
        /// <summary>
        /// Produces "delete &lt;table&gt; where RecordID = &lt;id&gt;" for the given table name.
        /// </summary>
        private static ICommand Command(string tableName, long recordID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete ");
            sb.Append(tableName);
            sb.Append(" where RecordID = ");
            sb.Append(recordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), string.Empty);
        }
        #endregion
    }
}
