using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Fetches Editengine list from the Database
    /// </summary>
    internal static class cFetchEditEngineList
    {

        /// <summary>
        /// Fetches the edit list.
        /// </summary>
        /// <returns>The DataSet containing the edit list. The caller must dispose of the data set.</returns>  
        public static DataSet Execute(eModuleID moduleID)
        {
            //
            // Build the edit list from the database.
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
            // Soft-deleted edits are excluded, and a NULL IsDelete counts as live.
            sb.Append(@"select RecordID,EditName from ENGN_Edit with (nolock) where isnull(IsDelete, 0) = 0 and ModuleID = ");
            sb.Append(appID);
            // Rows with RuleID 0 or EditType 0 are left out of the list.
            sb.Append(@" and RuleID <> 0 ");
            sb.Append(@" and EditType <> 0 ");
            sb.Append(@" order by EditName ");
            
            return new cCommand(eCommandType.Sql, sb.ToString());
        }


    }
}
