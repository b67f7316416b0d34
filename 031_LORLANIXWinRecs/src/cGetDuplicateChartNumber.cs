/*
 * Looks for other records that share the current record's chart number within the same hospital,
 * and returns their ID, chart number, health care number and name columns. Execute builds a
 * parameterized ad hoc SQL statement and runs it through the shared cDataAccess instance. The
 * with(nolock) hints read without shared locks, so the results can include uncommitted rows.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	internal static class cGetDuplicateChartNumber
	{
		public static DataSet? Execute(cChartListValues chartListValues)
        {
			return cDataAccess.GetInstance().RetrieveStatement(Command(chartListValues));
		}

        private static ICommand Command(cChartListValues chartListValues)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select r.RecordID, ChartNumber, HealthCareNumber, LastName, MiddleName, FirstName ");
            stringBuilder.Append(" from CPI_Record r with(nolock) ");
            stringBuilder.Append(" inner join CPI_Demographic d with(nolock) on r.RecordID = d.RecordID ");
            stringBuilder.Append(" inner join CPI_Admin a with(nolock) on r.RecordID = a.RecordID ");
            // The current record is excluded by its own key, so it never reports itself as a
            // duplicate.
            stringBuilder.Append(" where r.RecordID <> @recordKey and ChartNumber = @chartNumber ");
            // A HospitalID of 0 matches rows whose HospitalID is null or 0. Any other value must
            // match exactly.
            if (chartListValues.HospitalID == 0)
                stringBuilder.Append(" and (HospitalID is null or HospitalID = 0) ");
            else
                stringBuilder.Append(" and HospitalID = @hospitalID ");

            ICommand command = new cCommand(eCommandType.TextAdHocQuery, stringBuilder.ToString(), "");
            command.Parameters.Include(new cParameter("@recordKey", DbType.Int32, 0, chartListValues.RecordKey));
            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartListValues.ChartNumber));
            // @hospitalID is always supplied, even when the statement built above does not refer
            // to it.
            command.Parameters.Include(new cParameter("@hospitalID", DbType.Int32, 0, chartListValues.HospitalID));
            return command;
        }
    }
}
