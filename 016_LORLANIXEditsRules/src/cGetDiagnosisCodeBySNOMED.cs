/*
 * Converts a SNOMED record ID into the RecordID of the ICD-10 diagnosis it maps to, valid on the
 * visit date. When isDischarge is set, it uses the discharge map table and adds an IsDischarge
 * filter. It returns 0 when nothing is found.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetDiagnosisCodeBySNOMED
    {
        public static long Execute(long SNOMED, DateTime visitDate, bool isDischarge)
        {
            long dxCodeID = 0;
            // SNOMED values of 0 or less return 0 without a query.
            if (SNOMED > 0)
            {
                DataSet dataSetObj = LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(SNOMED, visitDate, isDischarge));
                if (dataSetObj != null)
                {
                    if (dataSetObj.Tables[0].Rows.Count > 0)
                    {
                        // When several diagnoses match, the first row returned is used.
                        dxCodeID = cCommonMethods.ParseLong(dataSetObj.Tables[0].Rows[0][0].ToString());
                    }

                }
            }
            return dxCodeID;
        }

        private static ICommand Command(long SNOMED, DateTime visitDate, bool isDischarge)
        {
            string table = isDischarge ? "ICD_SNOMEDCT_Discharge_Diagnosis" : "ICD_SNOMEDCT_Diagnosis";
            StringBuilder sqlStatement = new StringBuilder();
            // @CA is declared inside the SQL text, so the command carries no client parameters.
            // Dots are removed from the map target before matching, so a target "A12.3" is looked
            // up as "A123". A missing map row leaves @CA null, and then no diagnosis matches.
            sqlStatement.AppendLine("declare @CA varchar(50) ");
            sqlStatement.AppendLine("set @CA = replace((select top 1 mapTarget from " + table + " where RecordID = " + SNOMED + "), '.', '') ");
            sqlStatement.AppendLine("select RecordID from ICD_Diagnosis10 ");
            // The visit date is formatted by cCommonMethods and quoted as a literal. Only
            // diagnoses whose validity range includes that date qualify.
            sqlStatement.AppendLine("where ValidateCode = @CA and '" + cCommonMethods.GetDateTimeFormatWithBackSlash(visitDate) + "' between validfrom and validto ");
            if (isDischarge)
            {
                sqlStatement.AppendLine(" and IsDischarge = 1");
            }
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.ParameterizedQuery, sqlStatement.ToString());
        }
    }
}
