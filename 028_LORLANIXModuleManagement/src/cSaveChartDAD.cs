/*
 * Writes patient details edited on a chart back to the central patient index tables. Execute reads
 * the record ID from FK10020 and may first consult cCheckLatestVisit. It then joins four update
 * statements built by the CPI_ helpers into one batch, binds every chart value as a named
 * parameter and runs the batch once. Coded values are sent as display codes and turned into lookup
 * record IDs inside the SQL, with the lookup row chosen by the record's search date.
 */
using Microsoft.Data.SqlClient;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveChartDAD
    {
        public static void Execute(IModule module)
        {
            long recordID = cCommonMethods.ParseLong(module.Fields["FK10020"].FieldElements[1][eFieldValueKey.System]);
            // A missing or non-positive ID stops the save before any SQL is built; FK10020 is the
            // field that cDefaultChartDAD fills with the patient ID.
            if (recordID <= 0)
            {
                return;
            }
            // The latest-visit check runs only when the module has a real module ID; when ModuleID
            // is None, it is skipped and the save goes ahead.
            if (module.ModuleElement.ModuleID != eModuleID.None)
            {
                // cCheckLatestVisit gets the record ID plus the Display text of FK10402 and
                // FK10403; a false result leaves the CPI tables unchanged.
                if (!cCheckLatestVisit.Execute(recordID, module.Fields["FK10402"].FieldElements[1][eFieldValueKey.Display], module.Fields["FK10403"].FieldElements[1][eFieldValueKey.Display]))
                {
                    return;
                }
            }

            // All four statements share one command, so the parameters below are bound once; the
            // FK10405 Display value decides how the death columns are written.
            StringBuilder sb = new StringBuilder();
            sb.Append(CPI_RecordUpdate());
            sb.Append(CPI_DemographicUpdate(module.Fields["FK10405"].FieldElements[1][eFieldValueKey.Display]));
            sb.Append(CPI_AdminUpdate());
            sb.Append(CPI_AddressUpdate());

            SqlCommand command = new SqlCommand(sb.ToString());
            command.Parameters.Add(new SqlParameter("@searchDate", module.ModuleElement.RecordElement.SearchDate));
            command.Parameters.Add(new SqlParameter("@recordID", recordID));
            // AddressType is fixed, so only the CPI_Address row of this one type is updated.
            command.Parameters.Add(new SqlParameter("@addressType", (object)251));
            command.Parameters.Add(new SqlParameter("@fixChart", module.Fields["FK10025"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@uniqueLifetimeID", module.Fields["FK10505"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@maidenName", module.Fields["FK10118"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@lastName", module.Fields["FK10115"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@middleName", module.Fields["FK10116"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@firstName", module.Fields["FK10117"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@birthDate", module.Fields["FK10109"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@residenceCode", module.Fields["FK10105"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@healthCareNumber", module.Fields["FK10102"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@hcnVersion", module.Fields["FK10103"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@postalCode", module.Fields["FK10104"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@address1", module.Fields["FK10704"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@address2", module.Fields["FK10705"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Add(new SqlParameter("@deathDate", module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System]));
            // From here the coded fields pass their Display code rather than System, because the
            // SQL resolves each code to a lookup record ID itself.
            command.Parameters.Add(new SqlParameter("@sensitivityLevel", module.Fields["FK10512"].FieldElements[1][eFieldValueKey.Display]));
            command.Parameters.Add(new SqlParameter("@gender", module.Fields["FK10106"].FieldElements[1][eFieldValueKey.Display]));
            command.Parameters.Add(new SqlParameter("@birthDateEstimated", module.Fields["FK10113"].FieldElements[1][eFieldValueKey.Display]));
            command.Parameters.Add(new SqlParameter("@maritalStatus", module.Fields["FK10114"].FieldElements[1][eFieldValueKey.Display]));
            command.Parameters.Add(new SqlParameter("@hcnProvince", module.Fields["FK10107"].FieldElements[1][eFieldValueKey.Display]));
            // The death indicator code is a fixed "1". Only the SQL branch chosen for the four
            // disposition codes in CPI_DemographicUpdate uses it.
            command.Parameters.Add(new SqlParameter("@deathIndicator", "1"));
            command.Parameters.Add(new SqlParameter("@indigenousIdentity", module.Fields["FK10121"].FieldElements[1][eFieldValueKey.Display]));
            command.Parameters.Add(new SqlParameter("@racializedGroups", module.Fields["FK10122"].FieldElements[1][eFieldValueKey.Display]));

            // All four updates run in this single ExecuteStatement call.
            cDataAccess.GetInstance().ExecuteStatement(command);
        }

        private static void AssignValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System] = visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System];
        }

        private static void AssignLookUp(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            string value = cCommonMethods.GetLookUpRecordID(cpi.Fields[cpiKey].FieldElements[1], visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Display]);
            cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System] = value;
        }

        private static string CPI_RecordUpdate()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" update CPI_Record set FixChartNumber = @fixChart, UniqueLifetimeID = @uniqueLifetimeID, ");
            sb.Append(" SensitivityLevel = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1021 and ValidateCode = @sensitivityLevel and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0) ");
            sb.Append(" where RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Names, birth date and residence code are copied as sent, while gender, birth date
        /// estimate, marital status, indigenous identity and racialized groups use the lookup
        /// pattern.
        /// </summary>
        private static string CPI_DemographicUpdate(string dischDisposition)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" update CPI_Demographic set MaidenName = @maidenName, LastName = @lastName, MiddleName = @middleName, FirstName = @firstName, BirthDate = @birthDate, ResidenceCode = @residenceCode, ");
            sb.Append(" Gender = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1113 and ValidateCode = @gender and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0), ");
            sb.Append(" BirthDateEstimated = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1110 and ValidateCode = @birthDateEstimated and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0), ");
            sb.Append(" MaritalStatus = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1115 and ValidateCode = @maritalStatus and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0), ");
            sb.Append(" IndigenousIdentity = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1122 and ValidateCode = @indigenousIdentity and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0), ");
            sb.Append(" RacializedGroups = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1123 and ValidateCode = @racializedGroups and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0) ");

            // For disposition codes 07, 72, 73 or 74, the chart's death date and indicator
            // overwrite the stored ones.
            if ((dischDisposition == "07") || (dischDisposition == "72") || (dischDisposition == "73") || (dischDisposition == "74"))
            {
                sb.Append(", DeathDate = @deathDate, DeathIndicator = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1111 and ValidateCode = @deathIndicator and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0) ");
            }
            else
            {
                // Any other disposition keeps a stored death date, with its indicator, only if
                // that date is later than @searchdate. An earlier or equal date is cleared to ''
                // and the indicator set to 0.
                sb.Append(", DeathDate = (case when DeathDate > @searchdate then DeathDate else '' end), DeathIndicator = (case when DeathDate > @searchdate then DeathIndicator else 0 end) ");
            }

            sb.Append(" where RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// HCN number and version are copied as sent; the province goes through the lookup pattern
        /// and becomes 0 when nothing matches.
        /// </summary>
        private static string CPI_AdminUpdate()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" update CPI_Admin set HealthCareNumber = @healthCareNumber, HCNVersion = @hcnVersion, ");
            sb.Append(" HCNProvince = isnull((select top 1 RecordID from LU_LookUps where LookUpID = 1204 and ValidateCode = @hcnProvince and @searchDate between ValidFrom and ValidTo order by ValidFrom desc), 0) ");
            sb.Append(" where RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Only the postal code and address lines are updated; no row is inserted when none of the
        /// given type exists.
        /// </summary>
        private static string CPI_AddressUpdate()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" update CPI_Address set PostalCode = @postalCode, Address1 = @address1, Address2 = @address2 ");
            sb.Append(" where RecordID = @recordID and AddressType = @addressType; ");
            return sb.ToString();
        }
    }
}
