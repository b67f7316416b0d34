/*
 * Works out the next disease sequence number for a patient as one more than the highest
 * DiseaseSequenceNum already in CC_DiseaseRegister. Execute asks Command for up to two queries,
 * one found by health care number (optionally narrowed by province) and one by patient ID, and
 * keeps the larger maximum. Command picks its join path from patientID alone.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    static class cGetDiseaseSequence
    {
        public static string Execute(long patientID, string HealthCareNumber, string HCNProvince)
        {
            // With neither identifier given, the result is "0" and no query runs.
            if (patientID == 0 && HealthCareNumber.Trim().Length == 0)
            {
                return "0";
            }

            int newSequence = 0;
            int HCNDiseaseSequence = 0;
            int PatientDiseaseSequence = 0;

            // A one-character number skips the health care number lookup.
            if (HealthCareNumber.Trim().Length > 1)
            {
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(0, HealthCareNumber, HCNProvince)))
                {
                    // Because the query wraps the maximum in isnull, a match normally returns one
                    // row holding 0 when nothing is registered yet.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        HCNDiseaseSequence = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            
            // When patientID is 0, Command builds the health care number query here too.
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(patientID, HealthCareNumber, HCNProvince)))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    PatientDiseaseSequence = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                }
            }

            // Example: a health care number maximum of 3 and a patient maximum of 5 keeps 5, so
            // "6" is returned.
            if (HCNDiseaseSequence > PatientDiseaseSequence)
            {
                newSequence = HCNDiseaseSequence;
            }
            else
            {
                newSequence = PatientDiseaseSequence;
            }

            newSequence = newSequence + 1;

            return newSequence.ToString();
        }

        private static ICommand Command(long patientID, String HealthCareNumber, string HCNProvince)
        {
            StringBuilder Statement = new StringBuilder();

            Statement.AppendLine("select isnull(max([DiseaseSequenceNum]), 0) from CC_DiseaseRegister cc ");
            // Only a positive ID takes the VH_Record join, so zero or negative IDs fall back to
            // matching by health care number.
            if (patientID > 0)
            {
                Statement.AppendLine("inner join VH_Record r on cc.RecordID = r.RecordID  ");
                Statement.AppendLine($"where r.PatientID = '{patientID}'");
            }
            else
            {
                Statement.AppendLine("inner join VH_Demographic d on cc.RecordID = d.RecordID ");
                // The province filter is added only for non-blank input and matches its code
                // through the lookup table's ValidateCode.
                if (HCNProvince.Trim().Length > 0)
                {
                    // Single quotes are doubled so the value stays inside the SQL string literal.
                    Statement.AppendLine($"inner join LU_Lookups h on d.HCNProvince = h.RecordID and h.ValidateCode = '{HCNProvince.Replace("'", "''")}'");
                }
                Statement.AppendLine($"where d.HealthCareNumber = '{HealthCareNumber.Replace("'", "''")}'");
            }

            return new cCommand(eCommandType.TextStatement, Statement.ToString(), "");
        }
    }
}
