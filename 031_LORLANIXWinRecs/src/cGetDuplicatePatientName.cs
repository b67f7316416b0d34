/*
 * Finds other records with the same first and last name as the current record. The matches are
 * narrowed by gender, birth date and hospital, and records tied to the current one through
 * MasterChart are left out. Execute returns null without querying unless both names are present.
 * Otherwise it runs the ad hoc statement from Command through the shared cDataAccess instance and
 * returns the resulting DataSet.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	internal static class cGetDuplicatePatientName
	{
		public static DataSet? Execute(cChartListValues chartListValues)
        {
            // Both names are required. If either is empty, the method returns null, so a lone
            // first or last name never produces a match list.
            if ((chartListValues.FirstName.Length == 0) || (chartListValues.LastName.Length == 0))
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
            stringBuilder.Append(" where r.RecordID <> @recordKey ");
            // Names are compared with plain equality, so case and accent matching follows the
            // database collation.
            stringBuilder.Append(" and LastName = @lastName and FirstName = @firstName ");
            // Together with the next clause, this drops the current record's master chart and any
            // record mastered by the current record.
            stringBuilder.Append(" and r.RecordID <> (select isnull(MasterChart, 0) from CPI_Record cpi with(nolock) where cpi.RecordID = @recordKey) ");
            stringBuilder.Append(" and (MasterChart is null or MasterChart <> @recordKey) ");
            // With no gender, only rows with a null or 0 Gender match. A code is mapped through
            // the LU_LookUps entries with LookUpID 1113.
            if (chartListValues.Gender.Length == 0)
                stringBuilder.Append(" and (Gender is null or Gender = 0) ");
            else
                stringBuilder.Append(" and Gender in (select RecordID from LU_LookUps with(nolock) where LookUpID = 1113 and ValidateCode = @gender) ");
            // An invalid or empty birth date matches rows whose BirthDate is also not a date,
            // instead of matching every birth date.
            if (!cCommonMethods.IsDate(chartListValues.BirthDate))
                stringBuilder.Append(" and IsDate(BirthDate) = 0 ");
            else
                stringBuilder.Append(" and BirthDate = @birthDate ");
            // Hospital 0 stands for rows with a null or 0 HospitalID.
            if (chartListValues.HospitalID == 0)
                stringBuilder.Append(" and (HospitalID is null or HospitalID = 0) ");
            else
                stringBuilder.Append(" and HospitalID = @hospitalID ");

            ICommand command = new cCommand(eCommandType.TextAdHocQuery, stringBuilder.ToString(), "");
            command.Parameters.Include(new cParameter("@recordKey", DbType.Int32, 0, chartListValues.RecordKey));
            command.Parameters.Include(new cParameter("@lastName", DbType.String, 50, chartListValues.LastName));
            command.Parameters.Include(new cParameter("@firstName", DbType.String, 50, chartListValues.FirstName));
            command.Parameters.Include(new cParameter("@gender", DbType.String, 50, chartListValues.Gender));
            command.Parameters.Include(new cParameter("@birthDate", DbType.String, 50, chartListValues.BirthDate));
            command.Parameters.Include(new cParameter("@hospitalID", DbType.Int32, 0, chartListValues.HospitalID));
            return command;
        }
    }
}
