using System;

namespace LORLANIX.WinRecs.ReportSchedule
{
	/// <summary>
	/// A command for IDataAccess: its kind, text, result table name and parameters (disposed with it).
	/// </summary>
	public class cCommand : ICommand
	{
		public cCommand(eCommandType commandType, string commandText, string tableName)
		{
			this.CommandType = commandType;
			this.CommandText = commandText;
			this.TableName = tableName ?? "";
			this.CommandTimeout = 300;
			this.Parameters = new cParameters();
		}

		public eCommandType CommandType { get; private set; }
		public int CommandTimeout { get; set; }
		public string CommandText { get; set; }
		public string TableName { get; private set; }
		public IParameters Parameters { get; set; }

		public void Dispose()
		{
			if (this.Parameters != null)
			{
				this.Parameters.Dispose();
				this.Parameters = null;
			}
		}
	}
}
