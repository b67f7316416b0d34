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
    /// This class is used to check 43103.
    /// 
    /// Informal Support person(s) must be reported. 
    /// 
    /// Defect_ID: 10069 
    /// </summary>
    public static class cGetAdmissionAssessment_InformalSupport
    {
        /// <summary>
        /// This query method returns a ICommand which executes a Sql Run-time Procedure containing a single
        /// focused Sql command, and returns an Object to the invoking method.
        /// </summary>
        /// <param name="linkID"></param>
        /// <returns></returns>
        public static long Execute(long linkID)
        {
            // No ID check is made, so zero or a negative ID is still queried and simply finds no
            // row.
            using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(linkID)))
            {
                // Zero means no demographic row or no value.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                // The informal support value is parsed as a number, so non-numeric text becomes
                // whatever ParseLong gives.
                return cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// This method queries on database.
        /// </summary>
        /// <returns></returns>
        private static ICommand Command(long linkID)
        {
            StringBuilder query = new StringBuilder();

            query.Append("select InformalSupport from VALREFEN_Demographic with (nolock) where RecordID = ");
            query.Append(linkID);

            return new cCommand(eCommandType.TextAdHocQuery, query.ToString());
        }
    }
}
