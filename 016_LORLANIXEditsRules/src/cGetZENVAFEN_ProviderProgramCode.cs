using System.Data;
using System.Data.Common;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Returns the look up 32603 rows valid on the search date whose code matches the provider's
    /// program code.
    /// </summary>
    public static class cGetZENVAFEN_ProviderProgramCode
    {
        /// <summary>
        /// This query method returns a ICommand which executes a Sql Run-time Procedure containing a single
        /// focused Sql command, and returns an Object to the invoking method.  This is a very short query.
        /// If it is a long query, please build it with StringBuilder
        /// </summary>
        /// <param name="hcpNumber"></param>
        /// <param name="searchDate"></param>
        /// <returns></returns>
        public static System.Data.DataSet Execute(long hcpNumber, string searchDate)
        {
            // Non-positive IDs yield null.
            if (hcpNumber <= 0)
                return null;

            return cDataAccess.GetInstance().RetrieveStatement(Command(hcpNumber, searchDate));
        }

        /// <summary>
        /// Combining the P#s
        /// </summary>
        /// <param name="hcpNumber"></param>
        /// <param name="searchDate"></param>
        /// <returns></returns>
        private static ICommand Command(long hcpNumber, string searchDate)
        {
            StringBuilder query = new StringBuilder();
            
            query.AppendLine("select * from LU_LookUps where lookupid = 32603 and @searchDate between validfrom and validto and ");
            // A missing program code becomes "0" and is converted to a record ID, which then
            // usually finds no row.
            query.AppendLine($"ValidateCode = (select a.ValidateCode from LU_LookUps a where a.RecordID = dbo.ConvertToNumber(isnull((select [KeyValue] from [dbo].[PRVDR_Elements] where RecordID = {hcpNumber} and [KeyCode] = 'HCPProgramCode'), '0'))) ");
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, query.ToString());
            command.Parameters.Include(new cParameter("@searchDate", DbType.String, 50, searchDate));

            return command;
        }
    }
}
