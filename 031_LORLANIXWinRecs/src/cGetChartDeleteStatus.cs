/*
 * Reads IsDelete of one CPI_Record row as an integer, with NULL read as 0. A missing record or a
 * null DataSet also yields 0. The CPI purge and recover checks compare this value with 3.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.WinRecs
{
	static class cGetChartDeleteStatus
	{
		public static int Execute(long recordID)
		{
			DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(recordID));

			// The DataSet is disposed once the value has been read, on every return path.
			using (dataSet)
			{
				if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
				{
					return 0;
				}
				// Only the first column of the first row is used, parsed through ParseInteger.
				return cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
			}
		}
	    private static ICommand Command(long recordID)
		{
			StringBuilder sqlStr = new StringBuilder();
			sqlStr.Append("select isnull(IsDelete, 0) from CPI_Record with(nolock) " +
				" where RecordID = ");
			sqlStr.Append(recordID);

			return new cCommand(eCommandType.TextStatement, sqlStr.ToString());
		}
	}
}
