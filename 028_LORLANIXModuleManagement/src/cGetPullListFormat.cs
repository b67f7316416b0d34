/*
 * Calls the parameterless stored procedure dbo.DEF_GetNextKey and hands back whatever DataSet it
 * returns, with no handling of a failed call or an empty result.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
	internal static class cGetPullListFormat
	{
//-----------------------------------------------------------------------------
		public	static DataSet	Execute()
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command());
		}

		private static ICommand Command()
		{
			StringBuilder	fieldBuilder;
			ICommand		command;

			fieldBuilder = new StringBuilder();
			// The schema-qualified procedure name is passed as the command text.
			fieldBuilder.Append("[dbo].[DEF_GetNextKey]");
			command = new cCommand(eCommandType.StoredProcedure, fieldBuilder.ToString());
			return command;
		}
//-----------------------------------------------------------------------------
	}
}
