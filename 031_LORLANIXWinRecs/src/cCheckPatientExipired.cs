/*
 * Looks up whether a patient is recorded as expired. Command builds a parameterized query that
 * joins the demographic row to the lookup entry its DeathIndicator refers to. Execute returns true
 * only when the first column of the first row reads "1".
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using System.Data;
using System.Linq;
using System.Windows;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.WinRecs
{
    internal static class cCheckPatientExipired
    {
        /// <summary>
        /// Zero or negative IDs return false without running the query. A null result, no rows, or
        /// any value other than "1" also gives false.
        /// </summary>
        public static bool Execute(long patientID)
        {
            if (patientID <= 0)
                return false;

            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command(patientID)))
            {
                if (data == null || data.Tables[0].Rows.Count == 0) 
                    return false;

                if (data.Tables[0].Rows[0][0].ToString() == "1") //Patient Expired
                {
                    return true;
                }

                return false;
            }
        }

        private static SqlCommand Command(long patientID)
        {
            SqlCommand cmdSP = new SqlCommand(" select l.ValidateCode from CPI_Demographic d left join LU_LookUps l on d.DeathIndicator = l.RecordID where l.LookUpID = 1111 and d.RecordID = @patientID ");

            cmdSP.Parameters.Add(new SqlParameter("@patientID", patientID));

            return cmdSP;
        }
    }
}
