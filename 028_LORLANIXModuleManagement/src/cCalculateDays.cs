/*
 * Runs the DEF_CalculateDays stored procedure for one record ID and reports success as a bool. An
 * exception from the call is logged and turned into false instead of being thrown.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
	internal static class cCalculateDays
	{
//-------------------------------------------------------------
		public	static bool Execute(long RecordID)
		{
			bool	returnValue;

			returnValue = true;
			try
			{
				cDataAccess.GetInstance().ExecuteStatement(Command(RecordID));
			}
			catch (Exception ex)
			{
				Log.GetLogger().Exception(ex);
				returnValue = false;
			}

			return returnValue;
		}

		private static	ICommand Command(long RecordID)
		{
			ICommand		command;

			command = new cCommand(eCommandType.StoredProcedure,"DEF_CalculateDays");
			// The ID is sent as its decimal string in an Int32 input parameter named @RecordID.
			command.Parameters.Include(new cParameter("@RecordID",ParameterDirection.Input,DbType.Int32,0,RecordID.ToString()));
			return command;
		}
//-------------------------------------------------------------
	}
}
