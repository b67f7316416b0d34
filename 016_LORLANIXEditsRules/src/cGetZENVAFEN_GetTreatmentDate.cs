using System.Data;
using System.Data.Common;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Getting the first surgical treatment date and the radiation oncologist referral date of a record.
    /// </summary>
    public static class cGetZENVAFEN_GetTreatmentDate
    {
        /// <summary>
        /// This query method returns a ICommand which executes a Sql Run-time Procedure containing a single
        /// focused Sql command, and returns an Object to the invoking method.  This is a very short query.
        /// If it is a long query, please build it with StringBuilder
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public static System.Data.DataSet Execute(long recordID)
        {
            // Zero yields null rather than a data set.
            if (recordID == 0)
                return null;

            return cDataAccess.GetInstance().RetrieveStatement(Command(recordID));
        }

        /// <summary>
        /// Combining the P#s
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        private static ICommand Command(long recordID)
        {
            StringBuilder query = new StringBuilder();

            // cspZENVAFEN_Get_TreatmentDate
            query.Append($"select FirstSurgTreatDate = isnull((select top 1 FirstSurgTreatDate From dbo.CC_DiseaseRegister where recordid = {recordID}), ''), ");
            // Each date falls back to an empty string when no row exists, so one row always comes
            // back.
            query.Append($"RadiationOncologistRefDate = isnull((select top 1 RadiationOncologistRefDate From dbo.CC_ReferralDate  where recordid = {recordID}), '') ");

            return new cCommand(eCommandType.TextAdHocQuery, query.ToString());
        }
    }
}
