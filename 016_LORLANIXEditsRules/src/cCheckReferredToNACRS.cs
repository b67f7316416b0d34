namespace LORLANIX.EditsRules
{
    using System;
    using System.Data;
    using System.Text;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;

    /// <summary>
    /// This class is used to check Referred To 
    /// CV# 30301.
    /// </summary>
    public static class cCheckReferredToNACRS
    {
        /// <summary>
        /// This query method returns a ICommand which executes a Sql Run-time Procedure containing a single
        /// focused Sql command, and returns an Object to the invoking method.
        /// </summary>
        /// <param name="recordID"></param>
        /// <param name="searchDate"></param>
        /// <returns></returns>
        public static long Execute(long recordID, string searchDate)
        {
            // Zero is returned both for a non-positive record ID and when no look up row is valid
            // on the search date, so callers cannot tell the two apart.
            long returnValue = 0;

            if (recordID <= 0)
                return returnValue;

            using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(recordID, searchDate)))
            {
                // An empty table means the record is not in look up 30302 or is outside its
                // ValidFrom to ValidTo range on the search date.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return returnValue;
                }

                returnValue = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][0].ToString());
            }

            return returnValue;
        }

        /// <summary>
        /// This method queries on database.
        /// </summary>
        /// <param name="recordID"></param>
        /// <param name="searchDate"></param>
        /// <returns></returns>
        private static ICommand Command(long recordID, string searchDate)
        {
            StringBuilder query = new StringBuilder();

            // Only rows of look up 30302 qualify, and the date test is inclusive at both ends
            // because of between.
            query.Append(" select RecordID from LU_LookUps with (nolock) where LookUpID = 30302 and @searchDate between ValidFrom and ValidTo ");
            query.Append(" and RecordID = @recordID ");

            cCommand command = new cCommand(eCommandType.ParameterizedQuery,
                                            query.ToString());
            // The search date is passed as a string but typed DateTime, so it must be convertible
            // to a date by the provider.
            command.Parameters.Include(new cParameter("@searchDate", DbType.DateTime, 0, searchDate));
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));

            return command;
        }
    }
}
