/*
 * Resets status flags in VH_CJRR for one record with three parameterized UPDATEs passed together
 * to ExecuteStatements. Each update changes only rows whose flag still has the old value: IsFile 5
 * becomes 1, IsCorrect 5 becomes 1, and IsCorrect 6 becomes 2.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public static class cRecoverCJRR
	{
		public static void Execute(long recordID)
		{
			cDataAccess.GetInstance().ExecuteStatements(Commands(recordID));
		}

		private static ICommands Commands(long recordID)
		{
			ICommands commands = new cCommands();

			ICommand command1 = new cCommand(eCommandType.ParameterizedQuery, " update VH_CJRR set IsFile = 1 where IsFile = 5 and RecordID = @recordID ");
			// Each command gets its own @recordID parameter, typed Int64 to match the long.
			command1.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
			commands.Include(command1);

			ICommand command2 = new cCommand(eCommandType.ParameterizedQuery, " update VH_CJRR set IsCorrect = 1 where IsCorrect = 5 and RecordID = @recordID ");
			command2.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
			commands.Include(command2);

			// No update's new value (1 or 2) is the old value of another (5 or 6), so their order
			// does not change the result.
			ICommand command3 = new cCommand(eCommandType.ParameterizedQuery, " update VH_CJRR set IsCorrect = 2 where IsCorrect = 6 and RecordID = @recordID ");
			command3.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
			commands.Include(command3);
			
			return commands;
		}
	}
}
