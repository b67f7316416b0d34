using System.Data;
using System.Data.Common;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Getting the first visit date
    /// </summary>
    public static class cGetZENVAFEN_FirstVisitDate
    {
        /// <summary>
        /// This query method returns a ICommand which executes a Sql Run-time Procedure containing a single
        /// focused Sql command, and returns an Object to the invoking method.
        /// </summary>
        /// <param name="patientID"></param>
        /// <param name="institutionNumber"></param>
        /// <returns></returns>
        public static System.Data.DataSet Execute(long patientID, long institutionNumber)
        {
            // Either ID being zero yields null rather than a data set.
            if (patientID == 0 || institutionNumber == 0)
                return null;

            return cDataAccess.GetInstance().RetrieveStatement(Command(patientID, institutionNumber));
        }

        /// <summary>
        /// Combining the P#s
        /// </summary>
        /// <param name="patientID"></param>
        /// <param name="institutionNumber"></param>
        /// <returns></returns>
        private static ICommand Command(long patientID, long institutionNumber)
        {
            StringBuilder query = new StringBuilder();

            // Style 111 formats the date as yyyy/mm/dd; min gives the earliest visit, or null when
            // none match.
            query.Append("select convert(varchar(200), min(VisitDate), 111) from VH_Visit v  inner join vh_Record r on v.RecordID = r.RecordID where ");
            query.Append($" patientid = '{patientID}' and ");
            query.Append($" institutionnumber = '{institutionNumber}' and ");
            // Only visits of app ID 400000 are considered.
            query.Append(" appid = '400000'  ");

            return new cCommand(eCommandType.TextAdHocQuery, query.ToString());
        }
    }
}
