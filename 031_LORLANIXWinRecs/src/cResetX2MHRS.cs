/*
 * Resets the X2 value on one MHRS record's MHRS_SecAA and MHRS_Medication rows. The value depends
 * on the record's VH_Status.IsCorrect and, for medication rows, on each row's IsFile flag. Execute
 * collects four UPDATE commands into one cCommands object and runs them with a single
 * ExecuteStatements call.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public static class cResetX2MHRS
    {
        public static void Execute(long recordID)
        {
            ICommands commands = new cCommands();

            // The order of the four commands does not change the outcome, because for any row the
            // N and C conditions cannot both hold.
            commands.Include(CommandN(recordID));
            commands.Include(CommandMedN(recordID));
            commands.Include(CommandC(recordID));
            commands.Include(CommandMedC(recordID));

            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        private static ICommand CommandN(long recordID)
        {
            StringBuilder sb = new StringBuilder();
            // A section row gets 300052 when IsCorrect equals 312741 and 300053 from CommandC
            // otherwise. A null IsCorrect matches neither update, so X2 keeps its value.
            sb.Append(" update aa set aa.X2 = 300052 from MHRS_SecAA aa inner join VH_Status s on aa.RecordID = s.RecordID where s.IsCorrect = 312741 and aa.RecordID = ");
            sb.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        private static ICommand CommandMedN(long recordID)
        {
            StringBuilder sb = new StringBuilder();
            // A medication row with IsFile 0 gets 300052 whatever IsCorrect is. With IsFile 1 it
            // gets 300052 only when IsCorrect is 312741, and otherwise 300053 from CommandMedC.
            sb.Append(" update aa set aa.X2 = 300052 from MHRS_Medication aa inner join VH_Status s on aa.RecordID = s.RecordID where (s.IsCorrect = 312741 or aa.IsFile = 0) and aa.RecordID = ");
            sb.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        private static ICommand CommandC(long recordID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" update aa set aa.X2 = 300053 from MHRS_SecAA aa inner join VH_Status s on aa.RecordID = s.RecordID where s.IsCorrect <> 312741 and aa.RecordID = ");
            sb.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        private static ICommand CommandMedC(long recordID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" update aa set aa.X2 = 300053 from MHRS_Medication aa inner join VH_Status s on aa.RecordID = s.RecordID where s.IsCorrect <> 312741 and aa.IsFile = 1 and aa.RecordID = ");
            sb.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
