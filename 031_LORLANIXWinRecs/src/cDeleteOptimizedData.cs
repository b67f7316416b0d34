/*
 * Builds a command set that deletes expired optimized DAD grouper rows from three tables, removing
 * the FI and HIG child rows before the CMG rows they are matched against. Only occurrences 2 and
 * above are eligible, and a row counts as expired when its ExpiryDate is today or earlier, equal
 * to the fixed placeholder value in the SQL, or null.
 */
using System.Linq;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;


namespace LORLANIX.WinRecs {
    static class cDeleteOptimizedData {
        public static ICommands Execute() {
            cCommands commands = new cCommands();

            // Order matters: the child deletes join to DAD_GrouperCMG to find expired rows, so
            // they must run before Command_CMG removes those rows.
            commands.Include(Command_CMG_FI());
            commands.Include(Command_HIG());
            commands.Include(Command_CMG());

            return commands;
        }

        private static ICommand Command_CMG_FI() {
            StringBuilder sql = new StringBuilder();

            sql.Append(" delete f from DAD_GrouperCMG g join DAD_GrouperCMG_FI f on g.RecordID = f.RecordID and g.Occurrence = f.Occurrence and g.GrouperYear = f.GrouperYear ");
            // Style 110 renders today's date as text without a time part, which is then compared
            // with ExpiryDate.
            sql.Append(" where g.Occurrence >= 2 and (g.ExpiryDate <= convert(varchar(10), getdate(), 110) or g.ExpiryDate = '1900-01-01 00:00:00.000' or g.ExpiryDate is null) ");

            return new cCommand(eCommandType.TextStatement, sql.ToString());
        }

        private static ICommand Command_HIG() {
            StringBuilder sql = new StringBuilder();

            sql.Append(" delete h from DAD_GrouperCMG g join DAD_GrouperHIG h on g.RecordID = h.RecordID and g.Occurrence = h.Occurrence and g.GrouperYear = h.GrouperYear ");
            sql.Append(" where g.Occurrence >= 2 and (g.ExpiryDate <= convert(varchar(10), getdate(), 110) or g.ExpiryDate = '1900-01-01 00:00:00.000' or g.ExpiryDate is null) ");

            return new cCommand(eCommandType.TextStatement, sql.ToString());
        }

        private static ICommand Command_CMG() {
            return new cCommand(eCommandType.TextStatement, " delete DAD_GrouperCMG where Occurrence >= 2 and (ExpiryDate <= convert(varchar(10), getdate(), 110) or ExpiryDate = '1900-01-01 00:00:00.000' or ExpiryDate is null) ");
        }
    }
}
