/*
 * Reports whether a patient record is flagged highest risk by reading the ValidateCode of the
 * lookup that the record's HighRisk column points to.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class cCheckHighRisk
    {
        public static bool Execute(long patientID)
        {
            bool highestRisk = false;

            // A patient id of zero or less returns false without querying.
            if (patientID > 0)
            {

                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(patientID)))
                {
                    if (ds != null)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // Only a first column equal to exactly "Y" sets the flag. No row (for
                            // example when HighRisk is 0), a null subquery result that ToString
                            // turns into "", or any other code all leave the result false.
                            if (ds.Tables[0].Rows[0][0].ToString() == "Y") {
                                highestRisk = true;
                            }
                        }
                    }
                }
            }

            return highestRisk;
        }
        private static SqlCommand Command(long patientID)
        {
            SqlCommand cmd = new SqlCommand("select (select top 1 ValidateCode from LU_Lookups where recordid = r.HighRisk) from CPI_Record r where r.RecordID = @patientID and HighRisk > 0 ");

            cmd.Parameters.Add(new SqlParameter("@patientID", patientID));

            return cmd;
        }
      
    }
}
