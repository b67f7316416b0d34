/*
 * Deletes the rows for one record ID from each listed table by sending one delete statement per
 * table through the cDataAccess instance. The shared VH_ tables come first, then the CJRRH_
 * tables, and the statements run one at a time in the order written.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cPurgeCJRRH
    {
        public static void Execute(long recordID)
        {
            IDataAccess dataAccess = cDataAccess.GetInstance();
            dataAccess.ExecuteStatement(Command("VH_Profile", recordID));
            dataAccess.ExecuteStatement(Command("VH_Demographic", recordID));
            dataAccess.ExecuteStatement(Command("VH_Visit", recordID));
            dataAccess.ExecuteStatement(Command("VH_Status", recordID));
            dataAccess.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            dataAccess.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            dataAccess.ExecuteStatement(Command("VH_Record", recordID));
            dataAccess.ExecuteStatement(Command("CJRRH_Abstract", recordID));
            dataAccess.ExecuteStatement(Command("CJRRH_FemoralComponent", recordID));
            dataAccess.ExecuteStatement(Command("CJRRH_FemoralHead", recordID));
            dataAccess.ExecuteStatement(Command("CJRRH_AcetabularComponent", recordID));
            dataAccess.ExecuteStatement(Command("CJRRH_AcetabularInsert", recordID));
            dataAccess.ExecuteStatement(Command("CJRRH_Cement", recordID));
            dataAccess.ExecuteStatement(Command("CJRRH_UserDefinedSet1", recordID));
            dataAccess.ExecuteStatement(Command("CJRRH_UserDefinedSet2", recordID));
            dataAccess.ExecuteStatement(Command("CJRRH_UserDefinedSet3", recordID));
            dataAccess.ExecuteStatement(Command("CJRRH_UserDefinedSet4", recordID));
            dataAccess.ExecuteStatement(Command("CJRRH_UserDefinedSet5", recordID));
        }

        /// <summary>
        /// Builds the statement by concatenation; for example, Command("VH_Visit", 42) gives "
        /// delete VH_Visit where RecordID = 42". The table name is inserted as given, and the
        /// callers here pass only fixed literals.
        /// </summary>
        private static ICommand Command(string tableName, long recordID)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append(" delete ");
            commandText.Append(tableName);
            commandText.Append(" where RecordID = ");
            // The id is a long, so only its numeric text is added to the statement.
            commandText.Append(recordID);

            return new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
        }
    }
}
