using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Fetches the LookUp option from the system.
    /// </summary>
    internal static class cGetLookUpData
    {

        /// <summary>
        /// Fetches the LookUp data
        /// </summary>
        /// <param name="userCodeSearch">True to search on the display code</param>
        /// <param name="lookUpID">LookUp ID</param>
        /// <param name="tableName">LookUp table name</param>
        /// <param name="criteria">Search criteria</param>
        /// <returns>The DataSet containing the LookUp. The caller must dispose of the data set.</returns>  
        public static DataSet Execute(bool userCodeSearch, string lookUpID, string tableName, string criteria)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(userCodeSearch, lookUpID, tableName, criteria));
        }


        /// <summary>
        /// Builds teh command.
        /// </summary>
        /// <returns>The database command</returns>
        private static ICommand Command(bool userCodeSearch, string lookUpID, string tableName, string criteria)
        {
            // Single quotes are doubled so the criteria can sit inside a SQL string literal. Null
            // criteria becomes "", and '%%' then matches any non-null value.
            string safeCriteria = (criteria ?? "").Replace("'", "''");
            var sb = new StringBuilder();
            // At most 100 rows are returned.
            sb.Append(@"select top 100 Code, DisplayCode, UserDescription, CIHIValue, DefaultDescription, ValidFrom, ValidTo from ");
            sb.Append(tableName);
            sb.Append(@" with(nolock) ");

            // A display-code search looks at DisplayCode only.
            if (userCodeSearch)
            {
                sb.Append(@" where DisplayCode like '%");
                sb.Append(safeCriteria);
                sb.Append(@"%'");

            }
            else if (tableName == "ICD_DiagFile10" || tableName == "ICD_ProcFile10")
            {
                sb.Append(@" where (UserDescription like '%");
                sb.Append(safeCriteria);
                sb.Append(@"%' ");
                sb.Append(@" or CIHIValue like '%");
                sb.Append(safeCriteria);
                sb.Append(@"%') ");
            }
            else
            {
                sb.Append(@" where UserDescription like '%");
                sb.Append(safeCriteria);
                sb.Append(@"%' ");
            }

            // The lookup filter is only added when the ID parses to a positive number, so "0" adds
            // no filter.
            if (cCommonMethods.ParseInteger(lookUpID) > 0)
            {
                sb.Append(@" and LookUpID = '");
                sb.Append(lookUpID.Replace("'", "''"));
                sb.Append(@"'");
            }

            sb.Append(@" order by DisplayCode ");
            //
            return new cCommand(eCommandType.Sql, sb.ToString());
        }

    }
}
