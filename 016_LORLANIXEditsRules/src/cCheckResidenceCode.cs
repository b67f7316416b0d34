using System.Data;
using System.Data.Common;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;
using static System.Windows.Forms.AxHost;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used to check Residence Code
    /// CV# 31101.
    /// </summary>
    public static class cCheckResidenceCode
    {
        /// <summary>
        /// This query method returns a ICommand which executes a Sql Run-time Procedure containing a single
        /// focused Sql command, and returns an Object to the invoking method.
        /// </summary>
        /// <param name="residenceCode"></param>
        /// <param name="searchDate"></param>
        /// <returns></returns>
        public static long Execute(long residenceCode, string searchDate)
        {
            // Zero stands for "no valid residence code"; any positive return is the same record ID
            // that was passed in.
            long returnValue = 0;

            if (residenceCode <= 0)
                return returnValue;

            using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(residenceCode, searchDate)))
            {
                // No row means the residence code does not exist or is not valid on the search
                // date.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return returnValue;
                }

                // The query selects the record ID itself, so this confirms the input rather than
                // mapping it to another value.
                returnValue = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][0].ToString());
            }

            return returnValue;
        }

        /// <summary>
        /// This method queries on database.
        /// </summary>
        /// <param name="residenceCode"></param>
        /// <param name="searchDate"></param>
        /// <returns></returns>
        private static ICommand Command(long residenceCode, string searchDate)
        {
            StringBuilder query = new StringBuilder();

            // Between includes both ends, so a code is still valid on its ValidTo date.
            query.Append(" select r.RecordID from LU_ResidenceCodes r with (nolock) where @searchDate between r.ValidFrom and r.ValidTo ");
            query.Append(" and r.RecordID = @residenceCode ");

            cCommand command = new cCommand(eCommandType.ParameterizedQuery,
                                            query.ToString());
            command.Parameters.Include(new cParameter("@searchDate", DbType.DateTime, 0, searchDate));
            command.Parameters.Include(new cParameter("@residenceCode", DbType.Int64, 0, residenceCode));

            return command;
        }
    }
}
