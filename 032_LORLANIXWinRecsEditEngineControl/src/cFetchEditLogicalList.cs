using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Fetches Edit Logical list from the Database
    /// </summary>
    internal static class cFetchEditLogicalList
    {

        /// <summary>
        /// Fetches the Edit Logical list.
        /// </summary>
        /// <returns>The DataSet containing the Edit Logical list. The caller must dispose of the data set.</returns>  
        public static DataSet Execute(eModuleID moduleID)
        {
            //
            // Build the Edit Logical list from the database.
            string appID = cGetConvertModuleID.Execute(moduleID);
            
            // An unmapped module gives null rather than an empty data set.
            if (appID.Length == 0)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(appID));
        }


        /// <summary>
        /// Builds the database command.
        /// </summary>
        /// <returns>The database command</returns>
        private static ICommand Command(string appID)
        {
            var sb = new StringBuilder();
            // "<> 1" keeps NULL and any value but 1. Only the 1 set by cDeleteEditLogicalList
            // hides a row.
            sb.Append(@"select RecordID,EditName from ENGN_LogicalCondition with (nolock) where isnull(IsDelete, 0) <> 1 and ModuleID = ");
            sb.Append(appID);
            sb.Append(" order by EditName ");
            
            return new cCommand(eCommandType.Sql, sb.ToString());
        }

    }
}
