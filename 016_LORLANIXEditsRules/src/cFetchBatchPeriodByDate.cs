/*
 * Returns the batch period code, parsed as an integer, for the maintenance date range that
 * contains a given date. It returns 0 when the date is not valid, no data set comes back or no
 * range matches.
 */
namespace LORLANIX.EditsRules
{
    using System.Data;
    using System.Data.Common;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;

    /// <summary>
    /// This class returns batching period year from check date.
    /// 
    /// CV# 10013
    /// </summary>
    internal static class cFetchBatchPeriodByDate
    {
        public static int Execute(string checkDate)
        {
            int returnValue = 0;

            if (!cCommonMethods.IsDate(checkDate))
                return returnValue;

            using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(checkDate)))
            {
                if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    // Only the first row's first column is read. The query has no order by, so if
                    // ranges overlap, the database decides which row comes first.
                    returnValue = cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
                }
            }

            return returnValue;
        }

        private static ICommand Command(string checkDate)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery,
                                            " select m.ValidateCode from LU_MaintBatchDateRangeBC bc inner join LU_Maintenance m on bc.RecordID = m.RecordID " +
                                            " where m.LookUpID = 'BatchPeriod' and bc.StartDate <= @checkDate and @checkDate <= bc.EndDate ");
            // The date is passed as a string parameter, so comparing it with StartDate and EndDate
            // depends on the database's conversion.
            command.Parameters.Include(new cParameter("@checkDate", DbType.String, 50, checkDate));
            return command;
        }
    }
}
