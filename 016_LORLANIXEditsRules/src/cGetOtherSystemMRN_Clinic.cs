/*
 * Reads OtherSystemMRN for one record in a module-specific table and returns it as text, or an
 * empty string. Execute maps the module type to a table name and returns early for modules without
 * one; otherwise Command writes that name and the link ID into an ad hoc select.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.EditsRules
{
    internal static class cGetOtherSystemMRN_Clinic
    {
        #region Main
        public static string Execute(eModuleType moduleType, long linkID)
        {
            string tableName = "";

            // Only VALREFEN, CCRS and MHRS map to a table, so any other module returns empty
            // without a query. For example, CCRS selects from CCRS_Abstract.
            switch (moduleType)
            {
                case eModuleType.VALREFEN:
                    tableName = "VALREFEN_ClientInfo";
                    break;
                case eModuleType.CCRS:
                    tableName = "CCRS_Abstract";
                    break;
                case eModuleType.MHRS:
                    tableName = "MHRS_Abstract";
                    break;
                default:
                    return "";
            }

            using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(tableName, linkID));
            // No DataSet or no matching row yields an empty string, and isnull makes a null MRN
            // empty as well.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }

            return "";
        }

        private static ICommand Command(string tableName, long linkID)
        {
            // SQL STATEMENT
            StringBuilder strSQL = new();
            cCommand command = new(eCommandType.TextAdHocQuery, "", "");

            // tableName can only be one of the three fixed names set in Execute's switch.
            strSQL.Append($"select isnull(OtherSystemMRN, '') from {tableName} with (nolock) where RecordID = {linkID} ");
            command.CommandText = strSQL.ToString();

            // RETURN COMMAND OBJECT
            return command;
        }
        #endregion
    }
}
