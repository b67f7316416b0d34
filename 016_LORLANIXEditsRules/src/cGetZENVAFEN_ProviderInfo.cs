using System.Data;
using System.Data.Common;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Getting the program code, status, first name and surname of a provider
    /// from [dbo].[PRVDR_Elements].
    /// </summary>
    public static class cGetZENVAFEN_ProviderInfo
    {
        /// <summary>
        /// This query method returns a ICommand which executes a Sql Run-time Procedure containing a single
        /// focused Sql command, and returns an Object to the invoking method.  This is a very short query.
        /// If it is a long query, please build it with StringBuilder
        /// </summary>
        /// <param name="hcpNumber"></param>
        /// <returns></returns>
        public static System.Data.DataSet Execute(long hcpNumber)
        {
            // Non-positive IDs yield null.
            if (hcpNumber <= 0)
                return null;

            return cDataAccess.GetInstance().RetrieveStatement(Command(hcpNumber));
        }

        /// <summary>
        /// Combining the P#s
        /// </summary>
        /// <param name="hcpNumber"></param>
        /// <returns></returns>
        private static ICommand Command(long hcpNumber)
        {
            StringBuilder query = new StringBuilder();
            
            query.AppendLine("select ");
            // Program code and status default to "0" and names to empty strings when missing, so
            // one row is always returned.
            query.AppendLine($"HCPProgramCode = isnull((select [KeyValue] from [dbo].[PRVDR_Elements] where RecordID = {hcpNumber} and [KeyCode] = 'HCPProgramCode'), '0'), ");
            query.AppendLine($"HCPStatus = isnull((select [KeyValue] from[dbo].[PRVDR_Elements] where RecordID = {hcpNumber} and[KeyCode] = 'HCPStatus'), '0'), ");
            query.AppendLine($"ProvdrFirstName = isnull((select [KeyValue] from[dbo].[PRVDR_Elements] where RecordID = {hcpNumber} and[KeyCode] = 'ProvdrFirstName'), ''), ");
            query.AppendLine($"ProvdrSurName = isnull((select [KeyValue] from[dbo].[PRVDR_Elements] where RecordID = {hcpNumber} and[KeyCode] = 'ProvdrSurName'), '') ");

            return new cCommand(eCommandType.TextAdHocQuery, query.ToString());
        }
    }
}
