/*
 * Loads the file-creation history of one record as a DataSet, newest first, joining type codes and
 * user descriptions for the history grid.
 */
namespace LORLANIX.WinRecs
{
	using ClassInterfaces;
	using Common;
	using DataAccess;
	using System;
	using System.Data;
	using System.Text;

	/// <summary>
	/// Execute Command: System Method for Getting the File Creation History for a File.
	/// </summary>
	internal static class cGetFileCreateHistory
	{
		public static DataSet Execute(ICoreController coreController, long recordID)
		{
			// Keys of zero or less skip the database and return null.
			if (recordID <= 0)
			{ 
				return null;
			}

			return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, recordID));
		}

		private static ICommand Command(ICoreController coreController, long recordID)
		{
			// The profile's date format is placed straight into the SQL text as the argument to
			// dbo.ConvertToDateString.
			string dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

			StringBuilder sb = new StringBuilder();
			// BuildGridH reads these columns by index, so their order matters.
			sb.AppendLine("select m.UserCode ");
			sb.AppendLine($",dbo.ConvertToDateString(ProcessDate, {dateFormat}) as ProcessDate");
			// Style 14 gives hh:mi:ss:mmm and varchar(5) keeps hh:mi, so for example 14:05.
			sb.AppendLine(", convert(varchar(5), ProcessTime, 14) as ProcessTime");
			sb.AppendLine(", u.UserDescription ");
			// The left joins keep history rows whose type or user has no match, and those columns
			// come back as DBNull.
			sb.AppendLine("from VH_FileCreateHistory h with(nolock) left join ");
			sb.AppendLine("LU_Maintenance m with(nolock) on h.[Type] = m.RecordID left join ");
			sb.AppendLine("USER_Profile u with(nolock) on h.UserID = u.RecordID ");
			sb.AppendLine("where h.RecordID = @recordID order by h.ProcessDate desc");
			sb.AppendLine("");

			cCommand command = new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
			command.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, recordID));
			return command;
		}
	}
}
