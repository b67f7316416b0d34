#region Using
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
#endregion Using

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Save SortColumn and Direction Options for a look
	/// </summary>
	internal static class cSaveFieldLookSortOptions
	{
		/// <summary>
		/// Execute a command to save a look's saved sort options.
		/// </summary>
		/// <param name="userID"></param>
		/// <param name="moduleID"></param>
		/// <param name="fieldID"></param>
		/// <param name="sortColumn"></param>
		/// <param name="sortDirection"></param>
		internal static void Execute(long userID, eModuleID moduleID, long fieldID, string sortColumn, int sortDirection)
		{
			cDataAccess.GetInstance().ExecuteStatement(command(userID, moduleID, fieldID, sortColumn, sortDirection));
		}

		/// <summary>
		/// Build the command to save all of the look sort options.
		/// </summary>
		/// <param name="userID"></param>
		/// <param name="moduleID"></param>
		/// <param name="fieldID"></param>
		/// <param name="sortColumn"></param>
		/// <param name="sortDirection"></param>
		/// <returns></returns>
		private static ICommand command(long userID, eModuleID moduleID, long fieldID, string sortColumn, int sortDirection)
		{
			// This only updates an existing row for the user, module and field; if none exists,
			// nothing is saved and no error comes from here.
			ICommand command = new cCommand(eCommandType.TextStatement, "update [FLD_UsersFields] set [LookSortColumn] = @lookC, [LookSortDirection] = @lookD where [UserID] = @uID and [AppID] = @aID and [FieldID] = @fID");
			// userID and fieldID are long but are sent as Int32, so the values must fit in an int.
			command.Parameters.Include(new cParameter("@uID", DbType.Int32, 0, userID));
			command.Parameters.Include(new cParameter("@aID", DbType.Int32, 0, (int)moduleID));
			command.Parameters.Include(new cParameter("@fID", DbType.Int32, 0, fieldID));
			// The column name is sent as a string parameter of size 50.
			command.Parameters.Include(new cParameter("@lookC", DbType.String, 50, sortColumn));
			command.Parameters.Include(new cParameter("@lookD", DbType.Int32, 0, sortDirection));

			return command;
		}
	}
}
