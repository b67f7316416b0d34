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
    /// This class is used to check e#43200 ADLs
    /// This method is called by LDEB000086.
    /// </summary>
    public static class cGetAdmissionAssessment
    {
        /// <summary>
        /// This query method returns a ICommand which executes a Sql Run-time Procedure containing a single
        /// focused Sql command, and returns an Object to the invoking method.
        /// </summary>
        /// <param name="AA3"></param>
        /// <param name="AA4"></param>
        /// <param name="X30"></param>
        /// <returns></returns>
        [Obsolete]
        public static long Execute(string AA4, string X30, string AA3)
        {
            // The command text is empty, so this query returns no usable result.
            using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(AA4, X30, AA3)))
            {
                // Zero is returned when nothing comes back.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                return cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// This method queries on database.
        /// *** Run-time Sp not supported.
        /// </summary>
        /// <returns></returns>
        private static ICommand Command(string AA4, string X30, string AA3)
        {
            StringBuilder query = new StringBuilder();

            
            return new cCommand(eCommandType.TextAdHocQuery, query.ToString());
        }
    }


}
