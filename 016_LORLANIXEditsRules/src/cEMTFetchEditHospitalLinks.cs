/*
 * Fetches the RecordID and HospitalLink rows of one module's edits, skipping edits whose IsDelete
 * is 1 or whose EditType is 0, and returns them as a DataSet; a null IsDelete counts as not
 * deleted.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
	internal static class cEMTFetchEditHospitalLinks
	{
		public static DataSet Execute(eModuleID moduleID)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
		}



		private static ICommand Command(eModuleID moduleID)
		{
			cCommand Command = new cCommand(eCommandType.ParameterizedQuery, @"select l.[RecordID], l.[HospitalLink] from ENGN_Edit_HospitalLink l with (nolock) inner join ENGN_Edit e with (nolock) on l.RecordID = e.RecordID where (e.IsDelete is null or e.IsDelete <> 1) and e.EditType <> 0 and e.ModuleID = @moduleID ", "");
			// The module enum is passed as its int value to match the Int32 parameter.
			Command.Parameters.Include(new cParameter("@moduleID", DbType.Int32, 0, (int)moduleID));

			return Command;
		}
	}
}
