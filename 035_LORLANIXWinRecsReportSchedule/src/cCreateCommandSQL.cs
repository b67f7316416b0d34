using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace LORLANIX.WinRecs.ReportSchedule
{
	/// <summary>
	/// Turns an ICommand into a SqlCommand on the given connection (and transaction).
	/// </summary>
	public static class cCreateCommandSQL
	{
		public static SqlCommand Create(SqlConnection sqlConnection, ICommand command, SqlTransaction sqlTransaction = null)
		{
			SqlCommand sqlCommand = new SqlCommand(command.CommandText, sqlConnection);

			if (sqlTransaction != null)
			{
				sqlCommand.Transaction = sqlTransaction;
			}

			sqlCommand.CommandTimeout = command.CommandTimeout;
			sqlCommand.CommandType = command.CommandType == eCommandType.StoredProcedure ? CommandType.StoredProcedure : CommandType.Text;
			AddParameter(command, sqlCommand);

			return sqlCommand;
		}

		/// <summary>
		/// Adds the command's parameters; a name already on the SqlCommand is not added again.
		/// </summary>
		public static void AddParameter(ICommand command, SqlCommand sqlCommand)
		{
			if (command.Parameters == null)
			{
				return;
			}

			foreach (IParameter parameter in command.Parameters)
			{
				if (sqlCommand.Parameters.Contains(parameter.Name))
				{
					continue;
				}

				SqlParameter sqlParameter = new SqlParameter();
				sqlParameter.ParameterName = parameter.Name;
				sqlParameter.Direction = parameter.Direction;
				sqlParameter.DbType = parameter.DbType;
				sqlParameter.Size = parameter.Size;
				sqlParameter.Value = parameter.Value ?? DBNull.Value;
				// Numbers may be given as text (as in cReports.GetReportPath); text that is not a number is sent as 0.
				if (parameter.Value is string text && (parameter.DbType == DbType.Int32 || parameter.DbType == DbType.Int64))
				{
					long.TryParse(text, out long number);
					sqlParameter.Value = parameter.DbType == DbType.Int32 ? (object)(int)number : number;
				}
				sqlCommand.Parameters.Add(sqlParameter);
			}
		}
	}
}
