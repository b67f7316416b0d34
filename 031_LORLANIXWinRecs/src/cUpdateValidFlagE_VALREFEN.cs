/*
 * Sets IsValid to 9953 on the VH_Status row, or rows, with the given RecordID, and a record ID of
 * 0 returns at once without a database call.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	internal static class cUpdateValidFlagE_VALREFEN
	{
		public static void Execute(long recordID)
		{
			if (recordID == 0) { return; }

			ICommand iCommand = new cCommand(eCommandType.ParameterizedQuery, " update VH_Status set IsValid = 9953 where RecordID = @recordID ", "");

			iCommand.Parameters.Include(new cParameter("@recordID", ParameterDirection.Input, DbType.Int32, 0, recordID));

			cDataAccess.GetInstance().ExecuteStatement(iCommand);
		}
	}
}
