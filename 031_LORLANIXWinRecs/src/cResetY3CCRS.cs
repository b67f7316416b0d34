/*
 * Sets the Y3 column on a record's CCRS_SecAA and CCRS_SecU_Medication rows to one of two values.
 * The choice depends on VH_Status.IsCorrect and, for medication rows, also on the row's IsFile.
 * Execute gathers four UPDATE commands into one cCommands collection and passes it to
 * ExecuteStatements in a single call. For each table, the 26055 and 26056 conditions exclude each
 * other, so a row matches at most one of the two.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    public static class cResetY3CCRS
    {
        public static void Execute(long recordID)
        {
            // The four commands go into one collection and are sent together by ExecuteStatements.
            ICommands cs = new cCommands();
            cs.Include(CommandN(recordID));
            cs.Include(CommandMedN(recordID));
            cs.Include(CommandC(recordID));
            cs.Include(CommandMedC(recordID));

            cDataAccess.GetInstance().ExecuteStatements(cs);  
        }

        private static ICommand CommandN(long recordID)
        {
            StringBuilder sbSelect = new StringBuilder();
            // SecAA rows get Y3 26055 when IsCorrect equals 27091. A record with no VH_Status row
            // is skipped by the inner join.
            sbSelect.Append(" update aa set aa.Y3 = 26055 from CCRS_SecAA aa inner join VH_Status s on aa.RecordID = s.RecordID where s.IsCorrect = 27091 and aa.RecordID = ");
            sbSelect.Append(recordID);
            return new cCommand(eCommandType.TextStatement, sbSelect.ToString(), "");
        }
        private static ICommand CommandMedN(long recordID)
        {
            StringBuilder sbSelect = new StringBuilder();
            // Medication rows get 26055 when IsCorrect is 27091 or the row's own IsFile is 0. An
            // unfiled medication row is therefore set this way whatever its status.
            sbSelect.Append(" update aa set aa.Y3 = 26055 from CCRS_SecU_Medication aa inner join VH_Status s on aa.RecordID = s.RecordID where (s.IsCorrect = 27091 or aa.IsFile = 0) and aa.RecordID = ");
            sbSelect.Append(recordID);
            return new cCommand(eCommandType.TextStatement, sbSelect.ToString(), "");
        }
        private static ICommand CommandC(long recordID)
        {
            StringBuilder sbSelect = new StringBuilder();
            // The opposite SecAA case gets 26056. A null IsCorrect matches neither '= 27091' nor
            // '<> 27091', so such rows keep their Y3.
            sbSelect.Append(" update aa set aa.Y3 = 26056 from CCRS_SecAA aa inner join VH_Status s on aa.RecordID = s.RecordID where s.IsCorrect <> 27091 and aa.RecordID = ");
            sbSelect.Append(recordID);
            return new cCommand(eCommandType.TextStatement, sbSelect.ToString(), "");
        }
        private static ICommand CommandMedC(long recordID)
        {
            StringBuilder sbSelect = new StringBuilder();
            // Medication rows get 26056 only when IsCorrect differs from 27091 and IsFile is 1.
            // IsCorrect 27091 with IsFile 1 takes 26055, another IsCorrect with IsFile 0 also
            // takes 26055, and another with IsFile 1 takes 26056.
            sbSelect.Append(" update aa set aa.Y3 = 26056 from CCRS_SecU_Medication aa inner join VH_Status s on aa.RecordID = s.RecordID where s.IsCorrect <> 27091 and aa.IsFile = 1 and aa.RecordID = ");
            sbSelect.Append(recordID);
            return new cCommand(eCommandType.TextStatement, sbSelect.ToString(), "");
        }
    }
}
