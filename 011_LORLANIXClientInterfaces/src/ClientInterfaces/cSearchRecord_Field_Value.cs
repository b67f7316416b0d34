/*
 * Reads one column of one row, selected by RecordID, from a table named by the caller. The result
 * comes back as a single DataRow through the shared cDataAccess instance.
 */
using System.Data;
using System.Text.RegularExpressions;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;


namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_Field_Value
    {
        /// <summary>
        /// Allows letters, digits, underscores, dots and square brackets, so forms such as
        /// schema.table or [dbo].[Name] pass, but spaces, quotes and semicolons do not.
        /// </summary>
        private static readonly Regex IdentifierPattern = new Regex(@"^[A-Za-z0-9_\.\[\]]+$");

        public static DataRow GetFieldValue(string recordID, string tableName, string columnName)
        {
            // Table and column names are put straight into the SQL text rather than bound as
            // parameters, so any name that fails this check (including null or empty) returns null
            // and no query runs.
            if (!IsIdentifier(tableName) || !IsIdentifier(columnName))
                return null;
            return GetRow(Command(recordID, tableName, columnName));
        }

        private static bool IsIdentifier(string name)
            => !string.IsNullOrEmpty(name) && IdentifierPattern.IsMatch(name);

        private static DataRow GetRow(ICommand query) =>
             cDataAccess.GetInstance().ExecuteQuerySingleton(query);

        private static ICommand Command(
            string recordID,
            string tableName,
            string columnName)
        {
            // A null column value comes back as '0'.
            var query = $@"select top 1 isnull({columnName}, '0') from {tableName} with (nolock) where RecordID = @recordID ";
            var cmd = new cCommand(eCommandType.ParameterizedQuery, query, "");
            cmd.Parameters.Include(new cParameter("@recordID", DbType.Int32, 50, recordID));
            return cmd;
        }
    }
}
