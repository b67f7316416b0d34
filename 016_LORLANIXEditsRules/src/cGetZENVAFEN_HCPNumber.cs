using System.Data;
using System.Data.Common;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Getting the HCP number of a provider:
    /// select [KeyValue] from [dbo].[PRVDR_Elements]
    ///     where RecordID = @HCPNumber and [KeyCode] = 'HCPNumber'
    /// </summary>
    public static class cGetZENVAFEN_HCPNumber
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
            
            // searchDate is not used; the HCP number is read regardless of date.
            query.AppendLine($"select [KeyValue] from [dbo].[PRVDR_Elements] where RecordID = {hcpNumber} and [KeyCode] = 'HCPNumber' ");
            
            return new cCommand(eCommandType.TextAdHocQuery, query.ToString());
        }
    }
}
