/*
 * Links a newborn's chart to the mother's visit and to her list of baby charts, using one SQL
 * batch. Execute opens a data-access instance, runs the batch built by Command as a non-query, and
 * returns null. The batch picks the mother's latest visit of apptype 10000 admitted on or before
 * the given date. It fills that visit's MaternalNewbornChart only if the field is empty. It then
 * adds a CPI_BabyCharts row unless that baby is already recorded for her.
 */
namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    using System;
    using System.Data;
    using System.Text;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using LORLANIX.Common;
    internal static class cUpdateMotherVisit_NewBornChart
    {
        public static DataSet Execute(string chartNumber, string admissionDate, string newBornChart, long newBornPID)
        {
            try
            {
                using (IDataAccess access = cDataAccess.GetInstance())
                {
                    access.ExecuteNonQuery(Command(chartNumber, admissionDate, newBornChart, newBornPID));
                }
            }
            catch { }
            return null; 
        }
        private static ICommand Command(string chartNumber, string admissionDate, string newBornChart, long newBornPID)
        {
			StringBuilder cmdText = new StringBuilder();
			cmdText.AppendLine("declare @RecordID int ");
			cmdText.AppendLine("declare @PatientID int ");
			// Top 1 with the descending AdmitDate order takes the most recent matching visit. If
			// that visit already has a MaternalNewbornChart, RecordID becomes 0, which skips the
			// update while PatientID stays set. If no row matches, both variables stay NULL, so
			// neither `> 0` test holds.
			cmdText.AppendLine("select top 1 @RecordID = (case when isnull(v.MaternalNewbornChart, '') = '' then r.RecordID else 0 end), @PatientID = r.PatientID ");
			cmdText.AppendLine("from VH_Record r with (nolock) ");
			cmdText.AppendLine("inner join cpi_Record c  with (nolock) on r.PatientID = c.RecordID ");
			cmdText.AppendLine("inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
			cmdText.AppendLine("where c.ChartNumber = @ChartNumber ");
			cmdText.AppendLine("and v.AdmitDate <= @AdmissionDate ");
			cmdText.AppendLine("and apptype = 10000 ");
			cmdText.AppendLine("order by v.AdmitDate desc ");
			cmdText.AppendLine("if @RecordID > 0 ");
			cmdText.AppendLine("Update VH_Visit set MaternalNewbornChart = @NewBornChart where recordID = @RecordID ");
			// newBornPID is a long, so it is written into the text as a plain number rather than
			// passed as a parameter.
			cmdText.AppendLine($"if @PatientID > 0 and not exists (select * from [dbo].[CPI_BabyCharts] where [RecordID] = @PatientID and [BabyChart] = {newBornPID}) ");
			cmdText.AppendLine("insert into [dbo].[CPI_BabyCharts]([RecordID], [Occurrence], [BabyChart], [BabyChartT]) ");
			// Occurrence numbers count up per mother: with existing occurrences 1 and 2 the new
			// row gets 3, and the first row gets 0 + 1 = 1.
			cmdText.AppendLine($"select @PatientID, isnull((select max([Occurrence]) from [dbo].[CPI_BabyCharts] where [RecordID] = @PatientID), 0) + 1, {newBornPID}, @NewBornChart "); 

            cCommand result = new cCommand(eCommandType.TextStatement, cmdText.ToString());
            result.Parameters.Include(new cParameter("@ChartNumber", DbType.String, -1, chartNumber));
            result.Parameters.Include(new cParameter("@AdmissionDate", DbType.String, -1, admissionDate));
            result.Parameters.Include(new cParameter("@NewBornChart", DbType.String, -1, newBornChart));
            return result;
        }
    }
}
