/*
 * Writes edited chart values from a module back to the CPI_Record, CPI_Demographic, CPI_Admin and
 * CPI_Address tables in one batched SQL command. Execute reads the record id from field FK100107
 * and goes on only when that id is positive and cCheckLatestVisit returns true. It then joins the
 * four update strings from the private builders and binds every parameter they reference. The
 * whole batch runs through the shared data-access instance. Lookup-backed columns are resolved
 * inside the SQL against LU_LookUps, so the module supplies codes rather than lookup ids, and each
 * builder's parameter names must match the ones bound in Execute.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Text;


namespace LORLANIX.ModuleManagement
{
    internal static class cSaveChartVALREFEN
    {
        public static void Execute(IModule module)
        {
            long recordID = cCommonMethods.ParseLong(module.Fields["FK100107"].FieldElements[1][eFieldValueKey.System]);
            // The && short-circuits, so cCheckLatestVisit runs only for a positive id; if either
            // test fails, nothing is written and the method returns silently.
            if (recordID > 0 && cCheckLatestVisit.Execute(recordID, module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System], ""))
            {
                StringBuilder updateStatement = new StringBuilder();

                // Each builder ends its statement with a semicolon, so plain concatenation gives a
                // valid multi-statement batch; the append order is the order the updates run.
                updateStatement.Append(CPI_RecordUpdate());
                updateStatement.Append(CPI_DemographicUpdate());
                updateStatement.Append(CPI_AdminUpdate());
                updateStatement.Append(CPI_AddressUpdate());

                // One command carries all four statements, so each parameter is bound once and
                // shared; @recordID and @searchDate are used by several of the updates.
                SqlCommand sqlCommand = new SqlCommand(updateStatement.ToString());

                sqlCommand.Parameters.Add(new SqlParameter("@searchDate", module.ModuleElement.RecordElement.SearchDate));
                sqlCommand.Parameters.Add(new SqlParameter("@recordID", recordID));
                // Only the CPI_Address row of this address type for the record receives the postal
                // code.
                sqlCommand.Parameters.Add(new SqlParameter("@addressType", 251));

                sqlCommand.Parameters.Add(new SqlParameter("@fixChart", module.Fields["FK100108"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@maidenName", module.Fields["FK100202"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@lastName", module.Fields["FK100203"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@middleName", module.Fields["FK100204"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@firstName", module.Fields["FK100205"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@birthDate", module.Fields["FK100208"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@residenceCode", module.Fields["FK100214"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@healthCareNumber", module.Fields["FK100110"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@hcnVersion", module.Fields["FK100111"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@postalCode", module.Fields["FK100212"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@deathDate", module.Fields["FK100905"].FieldElements[1][eFieldValueKey.System]));

                // These four values are codes, not ids; the SQL maps each one to a LU_LookUps
                // RecordID valid on @searchDate.
                sqlCommand.Parameters.Add(new SqlParameter("@sensitivityLevel", module.Fields["FK100121"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@gender", module.Fields["FK100207"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@birthDateEstimated", module.Fields["FK100209"].FieldElements[1][eFieldValueKey.System]));
                sqlCommand.Parameters.Add(new SqlParameter("@hcnProvince", module.Fields["FK100112"].FieldElements[1][eFieldValueKey.System]));

                // All four updates are sent in this single call.
                DataAccess.cDataAccess.GetInstance().ExecuteStatement(sqlCommand);
            }
        }

        private static string CPI_RecordUpdate()
        {
            StringBuilder sqlStatement = new StringBuilder();

            sqlStatement.Append(" update CPI_Record set FixChartNumber = @fixChart, ");

            // Picks the row of lookup list 1021 whose ValidateCode equals the field's code and
            // whose validity window contains @searchDate. When several windows match, the one with
            // the latest ValidFrom wins, and isnull stores 0 when none matches.
            sqlStatement.Append(" SensitivityLevel = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1021 and ValidateCode = @sensitivityLevel and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0) ");

            sqlStatement.Append(" where RecordID = @recordID; ");

            return sqlStatement.ToString();
        }

        private static string CPI_DemographicUpdate()
        {
            StringBuilder sqlStatement = new StringBuilder();

            sqlStatement.Append(" update CPI_Demographic set MaidenName = @maidenName, LastName = @lastName, MiddleName = @middleName, FirstName = @firstName, BirthDate = @birthDate, ResidenceCode = @residenceCode, ");

            // Gender and BirthDateEstimated use the same dated lookup pattern, with lists 1113 and
            // 1110, and also fall back to 0 when no row matches.
            sqlStatement.Append(" Gender = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1113 and ValidateCode = @gender and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0), ");
            sqlStatement.Append(" BirthDateEstimated = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1110 and ValidateCode = @birthDateEstimated and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0) ");

            sqlStatement.Append(" where RecordID = @recordID; ");

            return sqlStatement.ToString();
        }

        private static string CPI_AdminUpdate()
        {
            StringBuilder sqlStatement = new StringBuilder();

            sqlStatement.Append(" update CPI_Admin set HealthCareNumber = @healthCareNumber, HCNVersion = @hcnVersion, ");

            // HCNProvince is resolved from lookup list 1204 in the same way, so an unknown
            // province code is stored as 0.
            sqlStatement.Append(" HCNProvince = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1204 and ValidateCode = @hcnProvince and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0) ");

            sqlStatement.Append(" where RecordID = @recordID; ");

            return sqlStatement.ToString();
        }

        private static string CPI_AddressUpdate()
        {
            StringBuilder sqlStatement = new StringBuilder();

            // This is an update only, so if the record has no address row of the given type, the
            // postal code is not saved anywhere.
            sqlStatement.Append(" update CPI_Address set PostalCode = @postalCode ");

            sqlStatement.Append(" where RecordID = @recordID and AddressType = @addressType; ");

            return sqlStatement.ToString();
        }
    }
}
