using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Fetches Condition list from the Database
    /// </summary>
    internal static class cFetchModuleFieldList
    {

        /// <summary>
        /// Fetches the Condition list.
        /// </summary>
        /// <param name="moduleID">Module ID</param>
        /// <returns>The DataSet containing the Condition list  The caller must dispose of the data set.</returns>  
        public static DataSet Execute(eModuleID moduleID, long userID)
        {
            string appID = cGetConvertModuleID.Execute(moduleID);

            // An unmapped module gives null rather than an empty data set.
            if (appID.Length == 0)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(appID, userID));
        }


        /// <summary>
        /// Builds the database command.
        /// </summary>
        /// <returns>The database command</returns>
        private static ICommand Command(string appID, long userID)
        {
            var sb = new StringBuilder();

            sb.Append(@"select u.FieldID, u.Header_User, u.MultipleIndex, u.DataType ");
            sb.Append(@"from U_Fields f with (nolock) ");
            sb.Append(@"inner join U_UsersFields u with (nolock) on f.FieldID = u.FieldID ");
            // Excludes DataType 100000, group fields, FieldAccess 1 and FieldVisible 2. Only
            // ungrouped fields the user can see are offered.
            sb.Append(@"where DataType <> 100000 and f.IsGroup = 0 and f.FieldAccess <> 1 and u.FieldVisible <> 2 and u.AppID = ");  
            sb.Append(appID);
            sb.Append(@" and u.UserID = ");
            sb.Append(userID);
            // The fields follow their configured SortOrder, not their header text.
            sb.Append(@" order by SortOrder ");
            
            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

    }
}
