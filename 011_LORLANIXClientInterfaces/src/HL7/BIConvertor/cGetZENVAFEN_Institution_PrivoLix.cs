/*
 * Returns the first column of the first row from a query that joins Inst_Lookup to
 * Inst_Interchange. The query filters by FilterLink and by the current date falling between
 * validfrom and validto. A query failure or an empty result gives an empty string.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.HL7.BIConvertor
{
    public static class cGetZENVAFEN_Institution_PrivoLix
    {
        public static string Execute()
        {
            using (DataSet ds = Fetch())
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0) return string.Empty;
                return ds.Tables[0].Rows[0][0].ToString();
            }
        }

        /// <summary>
        /// Executes the command as a Statement.
        /// </summary>
        /// <returns>A dataset containing the results.</returns>
        private static DataSet Fetch()
        {
            // Any exception from the query is swallowed here and turned into null, which Execute
            // reports as an empty string.
            try
            {
                return cDataAccess.GetInstance().RetrieveStatement(Command());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Command for Fetch.
        /// </summary>
        /// <returns>A cCommand with the command string and parameters needed.</returns>
        private static ICommand Command()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("select InterchangeCode from Inst_Lookup a inner join Inst_Interchange x on a.RecordID = x.RecordID ");
            sql.AppendLine("where a.FilterLink = '400000' ");
            // getdate() uses the database server's current date and time.
            sql.AppendLine("and getdate() between validfrom and validto ");
            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString());
        }
    }
}
