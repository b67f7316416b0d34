/*
 * Fetches the next key by running the stored procedure [dbo].[DEF_GetNextKey] through the shared
 * data-access instance and returning its result DataSet.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cGetHeaderNumber
    {
        public static DataSet Execute()
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command());
        }

        private static ICommand Command()
        {
            StringBuilder SQLCommand = new StringBuilder();
            SQLCommand.Append("[dbo].[DEF_GetNextKey]");

            return (new cCommand(eCommandType.StoredProcedure, SQLCommand.ToString(), ""));
        }
    }
}
