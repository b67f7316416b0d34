/*
 * Finds other records with the same health care number as the current record that also match its
 * gender, birth date and hospital. It does not report records linked to it as a master chart in
 * either direction. Execute skips the query for numbers too short to be meaningful. Otherwise it
 * runs the parameterized statement that Command assembles through the shared data access instance.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	internal static class cGetDuplicateHealthCareNumber
	{
		public static DataSet? Execute(cChartListValues chartListValues)
		{
			// A number of zero or one character returns null instead of a DataSet, so callers must
			// handle a null result.
			if (chartListValues.HealthCareNumber.Length <= 1)
				return null;
			return cDataAccess.GetInstance().RetrieveStatement(Command(chartListValues));
		}

        private static ICommand Command(cChartListValues chartListValues)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select r.RecordID, ChartNumber, HealthCareNumber, LastName, MiddleName, FirstName ");
            stringBuilder.Append(" from CPI_Record r with(nolock) ");
            stringBuilder.Append(" inner join CPI_Demographic d with(nolock) on r.RecordID = d.RecordID ");
            stringBuilder.Append(" inner join CPI_Admin a with(nolock) on r.RecordID = a.RecordID ");
            stringBuilder.Append(" where r.RecordID <> @recordKey and HealthCareNumber = @healthCareNumber ");
            // Excludes the record named as the current record's MasterChart. isnull turns a
            // missing master into 0.
            stringBuilder.Append(" and r.RecordID <> (select isnull(MasterChart, 0) from CPI_Record cpi with(nolock) where cpi.RecordID = @recordKey) ");
            // Also excludes records whose MasterChart points back to the current record.
            stringBuilder.Append(" and (MasterChart is null or MasterChart <> @recordKey) ");
            // An empty gender matches only rows with no gender. Otherwise the gender code is
            // resolved to lookup record IDs in LU_LookUps under LookUpID 1113.
            if (chartListValues.Gender.Length == 0)
                stringBuilder.Append(" and (Gender is null or Gender = 0) ");
            else
                stringBuilder.Append(" and Gender in (select RecordID from LU_LookUps with(nolock) where LookUpID = 1113 and ValidateCode = @gender) ");
            // If the birth date fails cCommonMethods.IsDate, the query matches rows whose stored
            // BirthDate is not a date either. Otherwise the date must be equal, and it is passed
            // as a string.
            if (!cCommonMethods.IsDate(chartListValues.BirthDate))
                stringBuilder.Append(" and IsDate(BirthDate) = 0 ");
            else
                stringBuilder.Append(" and BirthDate = @birthDate ");
            if (chartListValues.HospitalID == 0)
                stringBuilder.Append(" and (HospitalID is null or HospitalID = 0) ");
            else
                stringBuilder.Append(" and HospitalID = @hospitalID ");

            ICommand command = new cCommand(eCommandType.TextAdHocQuery, stringBuilder.ToString(), "");
            command.Parameters.Include(new cParameter("@recordKey", DbType.Int32, 0, chartListValues.RecordKey));
            command.Parameters.Include(new cParameter("@healthCareNumber", DbType.String, 50, chartListValues.HealthCareNumber));
            // Gender and birth date are bound as parameters whichever branch was taken above.
            command.Parameters.Include(new cParameter("@gender", DbType.String, 50, chartListValues.Gender));
            command.Parameters.Include(new cParameter("@birthDate", DbType.String, 50, chartListValues.BirthDate));
            command.Parameters.Include(new cParameter("@hospitalID", DbType.Int32, 0, chartListValues.HospitalID));
            return command;
        }
    }
}
