/*
 * Finds the highest SDS batch number already given to an institution's visits discharged within a
 * date range, using a text query that joins visits to their SDS abstracts. A per-period closed
 * flag, read as an institution element, turns an empty result into 1. A zero institution or an
 * unparseable date returns 0 before any query runs.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	internal static class cGetNextBatchNumberSDS
	{
		public static int Execute(long institution, string batchYear, string batchPeriod, string batchDateFrom, string batchDateTo)
		{
			if (institution == 0 || !cCommonMethods.IsDate(batchDateFrom) || !cCommonMethods.IsDate(batchDateTo))
			{
				return 0;
			}

			// For batchYear "2022" and batchPeriod "3" the element name is "BatchClosed_2022_03".
			string element = "BatchClosed_" + batchYear + "_" + batchPeriod.PadLeft(2, '0');
			int batchClosed = cCommonMethods.ParseInteger(cSelectInstitutionElement.Execute(institution, element));
			int result = 0;

			using (DataSet inst = cDataAccess.GetInstance().RetrieveStatement(Command(institution, batchDateFrom, batchDateTo)))
			{
				if (inst != null && inst.Tables[0].Rows.Count > 0)
				{
					result = cCommonMethods.ParseInteger(inst.Tables[0].Rows[0][0].ToString());
				}
			}

			// No batch is numbered yet but the period is flagged closed, so 1 is returned instead
			// of 0.
			if (result == 0 && batchClosed > 0)
			{
				return 1;
			}
			else
			{
				return result;
			}
		}

		private static ICommand Command(long institution, string batchDateFrom, string batchDateTo)
		{
			StringBuilder sb = new StringBuilder();
			// isnull turns the null max of an empty match into 0, and the ungrouped aggregate
			// returns a single row.
			sb.Append(" select isnull(max(a.BatchNumber), 0) ");
			sb.Append(" from VH_Visit v with (nolock) inner join SDS_Abstract a with (nolock) on v.RecordID = a.RecordID  ");
			sb.Append(" where v.InstitutionNumber = ");
			sb.Append(institution);
			sb.Append(" and v.DischargeDate between ");
			sb.Append(cCommonMethods.FormatVarchar(batchDateFrom));
			sb.Append(" and ");
			sb.Append(cCommonMethods.FormatVarchar(batchDateTo));

			return new cCommand(eCommandType.TextStatement, sb.ToString());
		}
	}
}
