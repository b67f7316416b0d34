namespace LORLANIX.EditsRules
{
    using System;
    using System.Data;
    using System.Text;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;

    /// <summary>
    /// This class is used to retrieve Referred To
    /// CV# 30211.
    /// </summary>
    public static class cDefaultReferredToNACRS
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
            long returnValue = 0;

            // Only zero is skipped; a negative ID still reaches the database.
            if (recordID == 0)
                return returnValue;

            using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(recordID)))
            {
                // No row means look up 30212 has no non-blank default for this record.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return returnValue;
                }

                // The default is checked against look up 30302 on the search date, so a default
                // not valid then yields zero.
                returnValue = cCheckReferredToNACRS.Execute(cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][0].ToString()), searchDate);
            }

            return returnValue;
        }

        /// <summary>
        /// This method queries on database.
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        private static ICommand Command(long recordID)
        {
            StringBuilder query = new StringBuilder();

            // Rows whose default is blank or only spaces are excluded before the value is parsed.
            query.Append(" select DefaultValue from LU_LookUps with (nolock) where LookUpID = 30212 and len(ltrim(rtrim(DefaultValue))) > 0 and RecordID = @recordID ");

            cCommand command = new cCommand(eCommandType.ParameterizedQuery,
                                            query.ToString());
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));

            return command;
        }

    }
}
