using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;
using System;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Gets the table name
    /// </summary>
    internal static class cFetchLookUpTableName
    {

        /// <summary>
        /// Fetches the LookUp Table Name (LookUpTable) from the U_UsersFields
        /// </summary>
        /// <param name="moduleID">Module ID</param>
        /// <param name="fieldKey">Field key</param>
        /// <returns>The DataSet containing the LookUp. The caller must dispose of the data set.</returns>  
        public static DataSet Execute(eModuleID moduleID, string fieldKey)
        {
            // Removes every "FK" in the key, so "FK12" becomes the field ID "12".
            fieldKey = fieldKey.Replace("FK", "");

            // Returns null with no query for no module, an empty key, or a key that fails
            // IsNumber.
            if (moduleID == eModuleID.None || fieldKey.Length == 0 || !(cCommonMethods.IsNumber(fieldKey)))
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID, fieldKey));
        }


        /// <summary>
        /// Builds the command.
        /// </summary>
        /// <param name="moduleID">Module ID</param>
        /// <param name="fieldKey">Field key</param>
        /// <returns>The database command</returns>
        private static ICommand Command(eModuleID moduleID, string fieldKey)
        {
            var sb = new StringBuilder();
            // Only the user 1 field settings row is read.
            sb.Append(@"select LookUpTable From U_UsersFields with(nolock) where UserID = 1 and FieldID = ");
            sb.Append(fieldKey);
            sb.Append(@" and AppID = ");
            sb.Append(cGetConvertModuleID.Execute(moduleID));

            return new cCommand(eCommandType.Sql, sb.ToString());
        }
    }
}
