/*
 * Reads six day and hold columns of one DEF_Information row by record ID and returns the raw
 * DataSet. ModuleDEF.PostSave copies the columns by position, so their order here must not change.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
	internal static class cGetCalculateDays
	{
//------------------------------------------------------------------
		public	static DataSet	Execute(long RecordID)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(RecordID));
		}

		private static ICommand Command(long RecordID)
		{
			StringBuilder	fieldBuilder;
			ICommand		command;

			fieldBuilder = new StringBuilder();
			// Style 111 in CONVERT formats a date as yyyy/mm/dd text, and the nolock hint lets the
			// read see uncommitted data.
			fieldBuilder.Append("select DefDays, HoldStartDate, HoldEndDate = CONVERT(varchar(20), HoldEndDate, 111), ");
			fieldBuilder.Append("HoldDays = CONVERT(varchar(20), HoldDays, 111), VacationDays, TotalDays ");
			fieldBuilder.Append("from dbo.DEF_Information with (nolock) where RecordID = @recordID");
			command = new cCommand(eCommandType.TextAdHocQuery, fieldBuilder.ToString());
			command.Parameters.Include(new cParameter("@recordID",DbType.Int64,0,RecordID));
			return command;
		}
//------------------------------------------------------------------
	}
}
