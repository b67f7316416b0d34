using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
	//--------------------------------------------------------------------------------
	// Class:			cTEMP_CreateQueueHL7Out
	//
	// Description:	This command class allows a record to be placed in the HL7O_queue
	//                for testing.
	//
	// Notes:		
	//
	//--------------------------------------------------------------------------------
	internal static class cTEMP_CreateQueueHL7Out
	{
		//--------------------------------------------------------------------------------------------
		// Function:		Execute
		//
		// Description:	Executes the command.
		//
		// Arguments:	module - The module.
		//
		// Returns:		None.
		//
		//--------------------------------------------------------------------------------------------
		public static void Execute(IModule module)
		{
			// Each call inserts one row, with no check for an existing row for the same record.
			IDataAccess dal = cDataAccess.GetInstance();
			dal.ExecuteStatement(Command(module));
		}

		/// <summary>
		/// module must not be null. Its ModuleElement, ModuleDataAccess and CoreController are all
		/// read.
		/// </summary>
		private static ICommand Command(IModule module)
		{
			StringBuilder sb = new StringBuilder();
			// Module type and id go in as integers, followed by the record key and the current
			// user's id. Type is fixed at 1, PostDate is the server's current date and Status is
			// 0.
			sb.AppendLine("insert into HL7O_Queue (AppType, AppID, WinRecsID, UserID, Type, PostDate, Status)");
			sb.Append("values (");
			sb.Append((int)module.ModuleElement.ModuleType);
			sb.Append(", ");
			sb.Append((int)module.ModuleElement.ModuleID);
			sb.Append(", ");
			sb.Append(module.ModuleDataAccess.RecordKey);
			sb.Append(", ");
			sb.Append(module.CoreController.CoreControlDetail.User.UserID);
			sb.Append(", 1, getdate(), 0 )");
			return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
		}
	}
}
