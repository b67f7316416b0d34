using System;
using System.Data;
using System.Data.Common;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class is used to retrieve Residence Code from Postal Code
    /// CV# 31101.
    /// </summary>
    public static class cDefaultResidenceCode
    {
        /// <summary>
        /// This query method returns a ICommand which executes a Sql Run-time Procedure containing a single
        /// focused Sql command, and returns an Object to the invoking method.
        /// </summary>
        /// <param name="postalCode"></param>
        /// <param name="searchDate"></param>
        /// <returns></returns>
        public static long Execute(string postalCode, string searchDate)
        {
            long returnValue = 0;

            // A blank postal code yields zero without querying.
            if (string.IsNullOrWhiteSpace(postalCode))
                return returnValue;

            using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(postalCode, searchDate)))
            {
                // No row means no postal prefix with a residence code is valid on the search date.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return returnValue;
                }

                // The mapped residence code is checked on the same date, so a code valid for the
                // postal row but not itself still yields zero.
                returnValue = cCheckResidenceCode.Execute(cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][0].ToString()), searchDate);
            }

            return returnValue;
        }

        /// <summary>
        /// This method queries on database.
        /// </summary>
        /// <param name="postalCode"></param>
        /// <param name="searchDate"></param>
        /// <returns></returns>
        private static ICommand Command(string postalCode, string searchDate)
        {
            StringBuilder query = new StringBuilder();

            query.Append("select DefaultResidenceCode from LU_PostalCodes with (nolock) where ValidFrom <= @searchDate and ValidTo >= @searchDate ");
            query.Append(" and len(DefaultResidenceCode) > 0 and ValidateCode ");

            // Codes longer than two characters are matched on their left 1 to 6 characters, so
            // "V5K0A1" can match "V5K0A1", "V5K" or "V".
            if (postalCode.Length > 2)
            {
                query.Append(" in ( ");
                query.Append(" left(@postalCode, 6 ), ");
                query.Append(" left(@postalCode, 5 ), ");
                query.Append(" left(@postalCode, 4 ), ");
                query.Append(" left(@postalCode, 3 ), ");
                query.Append(" left(@postalCode, 2 ), ");
                query.Append(" left(@postalCode, 1 )) ");

                // The longest matching prefix sorts first, and only row 0 is read, so the most
                // specific match wins.
                query.Append(" order by len(ValidateCode) desc ");
            }
            else
            {
                // Codes of one or two characters must match exactly.
                query.Append(" = @postalCode order by ValidateCode ");
            }

            cCommand command = new cCommand(eCommandType.ParameterizedQuery,
                                            query.ToString());
            command.Parameters.Include(new cParameter("@searchDate", DbType.DateTime, 0, searchDate));
            command.Parameters.Include(new cParameter("@postalCode", DbType.String, 50, postalCode));

            return command;
        }
    }
}
