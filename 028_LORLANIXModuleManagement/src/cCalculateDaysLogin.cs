/*
 * Runs the DEF_CalculateDays_Login stored procedure for one coder, but only when the login type is
 * WinRecs or None; any other type does nothing. Exceptions are logged and swallowed, so the caller
 * gets no sign of failure.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
	internal static class cCalculateDaysLogin
	{
//-------------------------------------------------------------
		public	static void Execute(eLogInType logType,long Coder)
		{
			try
			{
				if (logType == eLogInType.WinRecs || logType == eLogInType.None)
					cDataAccess.GetInstance().ExecuteStatement(Command(Coder));
			}
			catch (Exception ex)
			{
				Log.GetLogger().Exception(ex);
			}
		}

		private static	ICommand Command(long Coder)
		{
			ICommand		command;

			command = new cCommand(eCommandType.StoredProcedure,"DEF_CalculateDays_Login");
			command.Parameters.Include(new cParameter("@Coder",ParameterDirection.Input,DbType.Int32,0,Coder.ToString()));
			// @Login is always sent as 1, beside the coder ID in @Coder.
			command.Parameters.Include(new cParameter("@Login",ParameterDirection.Input,DbType.Int32,0,"1"));
			return command;
		}
//-------------------------------------------------------------
	}
}
