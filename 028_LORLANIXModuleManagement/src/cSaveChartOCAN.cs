/*
 * Copies patient identity, demographic, health-card and address values from a module's fields onto
 * that patient's CPI tables. Execute reads the patient ID and stops unless it is positive and
 * cCheckLatestVisit returns true. It then joins the four private builders' UPDATE statements into
 * one batch, binds every parameter they reference, and runs it with a single ExecuteStatement
 * call. The builders only return text and rely on the parameter names Execute binds, so a renamed
 * parameter must change in both places. Gender, estimated birth date and HCN province are sent as
 * codes and turned into lookup record IDs inside the SQL.
 */
using System.Text;
using Microsoft.Data.SqlClient;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveChartOCAN
    {
        public static void Execute(IModule module)
        {
            long patientID = cCommonMethods.ParseLong(module.Fields["FK600106"].FieldElements[1][eFieldValueKey.System]);

            // Because || short-circuits, the visit check runs only for a positive ID; if it
            // returns false, no table is written.
            if (patientID <= 0 || !cCheckLatestVisit.Execute(patientID, module.Fields["FK600113"].FieldElements[1][eFieldValueKey.Validate], ""))
            {
                return;
            }

            // Each fragment starts with a space and ends with a semicolon, so simple appending
            // yields four separate statements that share one parameter set.
            StringBuilder sql = new StringBuilder();
            sql.Append(CPI_RecordUpdate());
            sql.Append(CPI_DemographicUpdate());
            sql.Append(CPI_AdminUpdate());
            sql.Append(CPI_AddressUpdate());

            SqlCommand command = new SqlCommand(sql.ToString());
            // @searchDate decides which lookup rows count as valid in the Gender,
            // BirthDateEstimated and HCNProvince subqueries.
            command.Parameters.Add(new SqlParameter("@searchDate", module.ModuleElement.RecordElement.SearchDate));
            command.Parameters.Add(new SqlParameter("@recordID", patientID));
            // The address type is fixed, so only the CPI_Address row of this type is touched.
            command.Parameters.Add(new SqlParameter("@addressType", 251));
            command.Parameters.Add(new SqlParameter("@fixChart", module.Fields["FK600108"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@lastName", module.Fields["FK600204"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@middleName", module.Fields["FK600203"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@firstName", module.Fields["FK600202"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@birthDate", module.Fields["FK600212"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@healthCareNumber", module.Fields["FK600214"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@hcnVersion", module.Fields["FK600215"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@postalCode", module.Fields["FK600210"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@address1", module.Fields["FK600206"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@address2", module.Fields["FK600207"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@deathDate", module.Fields["FK600114"].FieldElements[1][eFieldValueKey.System]));
            // These three pass the Validate value rather than System, because the SQL matches them
            // against LU_LookUps.ValidateCode.
            command.Parameters.Add(new SqlParameter("@gender", module.Fields["FK600219"].FieldElements[1][eFieldValueKey.Validate]));
            command.Parameters.Add(new SqlParameter("@birthDateEstimated", module.Fields["FK600213"].FieldElements[1][eFieldValueKey.Validate]));
            command.Parameters.Add(new SqlParameter("@hcnProvince", module.Fields["FK600216"].FieldElements[1][eFieldValueKey.Validate]));

            cDataAccess.GetInstance().ExecuteStatement(command);
        }

        private static string CPI_RecordUpdate()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(" update CPI_Record set FixChartNumber = @fixChart ");
            sql.Append(" where RecordID = @recordID; ");

            return sql.ToString();
        }

        private static string CPI_DemographicUpdate()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(" update CPI_Demographic set LastName = @lastName, MiddleName = @middleName, FirstName = @firstName, BirthDate = @birthDate, ");
            // Among lookup rows valid on @searchDate, ordering by ValidFrom descending with top 1
            // picks the one that started most recently; isnull stores 0 when no row matches, e.g.
            // an unknown gender code.
            sql.Append(" Gender = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1113 and ValidateCode = @gender and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0), ");
            sql.Append(" BirthDateEstimated = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1110 and ValidateCode = @birthDateEstimated and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0) ");
            sql.Append(" where RecordID = @recordID; ");

            return sql.ToString();
        }

        private static string CPI_AdminUpdate()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(" update CPI_Admin set HealthCareNumber = @healthCareNumber, HCNVersion = @hcnVersion, ");
            // Same lookup pattern as in the demographic update: the latest valid row for the code,
            // or 0 when none matches.
            sql.Append(" HCNProvince = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1204 and ValidateCode = @hcnProvince and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0) ");
            sql.Append(" where RecordID = @recordID; ");

            return sql.ToString();
        }

        private static string CPI_AddressUpdate()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(" update CPI_Address set PostalCode = @postalCode, Address1 = @address1, Address2 = @address2 ");
            // Being an UPDATE, this changes nothing when the patient has no address row of this
            // type; no row is inserted.
            sql.Append(" where RecordID = @recordID and AddressType = @addressType; ");

            return sql.ToString();
        }
    }
}
