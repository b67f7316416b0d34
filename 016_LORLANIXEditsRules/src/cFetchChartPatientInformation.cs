/*
 * Loads one patient's chart data from the CPI tables as a single DataSet row. The row holds name,
 * birth date, gender code, residence, address, health card details and region and hospital IDs.
 * Every nullable column is replaced by '' or 0.
 */
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cFetchChartPatientInformation
    {
        public static DataSet Execute(long patientID)
        {
            // Non-positive IDs are rejected before any database call, so callers receive null
            // rather than an empty DataSet.
            if (patientID <= 0)
            {
                return null;
            }

            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(patientID));
        }

        private static ICommand Command(long patientID)
        {
            StringBuilder sqlStatement = new StringBuilder();
            // Every column is wrapped in isnull, so readers can treat each field as a string or
            // number without checking for nulls.
            sqlStatement.AppendLine("select isnull(LastName, '') as LastName, isnull(FirstName, '') as FirstName, isnull(BirthDate, '') as BirthDate, isnull(RegionID, 0) as RegionID, isnull(HospitalID, 0) as HospitalID ");
            // Gender is stored as a lookup record ID. The subquery swaps it for that lookup's
            // ValidateCode and falls back to '' when no lookup row matches. HCNProvince below is
            // handled the same way.
            sqlStatement.AppendLine(",Gender = isnull((select top 1 ValidateCode from lu_lookups where recordid = Gender), '') ");
            sqlStatement.AppendLine(",ResidenceCode = isnull(ResidenceCode, 0), MiddleName = isnull(MiddleName, ''), MaidenName = isnull(MaidenName, '') ");
            sqlStatement.AppendLine(",City = isnull(City, ''), Province = isnull(Province, 0), Country = isnull(Country, 0), PostalCode = isnull(PostalCode, '') ");
            sqlStatement.AppendLine(",HCNProvince = isnull((select top 1 ValidateCode from lu_lookups where recordid = HCNProvince), '') ");
            sqlStatement.AppendLine(",HealthCareNumber = isnull(HealthCareNumber, ''), HCNVersion = isnull(HCNVersion, '') ");
            sqlStatement.AppendLine("from ");
            // CPI_Record drives the query and the other tables are left joined. A patient with a
            // record but no demographic, address or admin row still returns one row of defaults.
            // An ID with no CPI_Record row returns no rows.
            sqlStatement.AppendLine("(select RecordID, RegionID, HospitalID from CPI_Record with (nolock) where RecordID = "+patientID.ToString()+") b left join ");
            sqlStatement.AppendLine("(select RecordID, LastName, FirstName, BirthDate, Gender, ResidenceCode, MiddleName, MaidenName from CPI_Demographic with (nolock) where RecordID = " + patientID.ToString() + ") a on a.RecordID = b.RecordID left join ");
            // Only address type 251 is read. Top 1 on the address and admin subqueries keeps them
            // from multiplying the result row.
            sqlStatement.AppendLine("(select top 1 RecordID, City, Province, Country, PostalCode from CPI_Address with (nolock) where RecordID = " + patientID.ToString() + " and AddressType = 251) c on c.RecordID = b.RecordID left join ");
            sqlStatement.AppendLine("(select top 1 RecordID, HealthCareNumber, HCNVersion, HCNProvince from CPI_Admin with (nolock) where RecordID = " + patientID.ToString() + ") d on d.RecordID = b.RecordID ");
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
    }
}
