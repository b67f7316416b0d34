/*
 * Records a purge in AUD_Purge by copying the record, its visit and its latest matching audit
 * entry from the database, adding the caller's values. Execute builds the statement through
 * Command and runs it once through the shared data-access instance. Command builds an
 * INSERT...SELECT over a comma join of three single-row subqueries, so it inserts one row when all
 * three return a row and none when any is empty. The statement reads VH_Record and VH_Visit, so it
 * has to run before cPurgeCJRRK deletes those rows. String values travel as named parameters, and
 * null becomes DBNull through VarcharValue.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using Newtonsoft.Json;

namespace LORLANIX.WinRecs
{
	public static class cAuditPurgeCJRRK
	{
		/// <summary>
		/// Builds the command and executes it straight away; whatever ExecuteStatement returns is
		/// discarded, so an insert of zero rows is not reported back from here.
		/// </summary>
		public static void Execute(string dateformat, long userID, string coderNo, long recordID, string hospLink, string instNo, string chartNo, string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string abstNo, string fileDate, string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason)
		{
			cDataAccess.GetInstance().ExecuteStatement(Command(dateformat, userID, coderNo, recordID, hospLink, instNo, chartNo, patName, encNo, encSeq, visitDate, visitTime, batYear, abstNo, fileDate, isComplete, isValid, isFile, isCorrect, delCoder, delDate, delTime, deleteReason));
		}

		/// <summary>
		/// recordID and userID are written into the SQL text as numbers, while the string inputs
		/// are sent as named parameters.
		/// </summary>
		private static ICommand Command(string dateformat, long userID, string coderNo, long recordID, string hospLink, string instNo, string chartNo, string patName, string encNo, string encSeq, string visitDate, string visitTime, string batYear, string abstNo, string fileDate, string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason)
		{
			StringBuilder sqlStr = new StringBuilder();
			sqlStr.Append(" insert into [AUD_Purge] ");
			// The column list and the SELECT list built below must stay in the same order, one
			// value for each column; adding a column means adding its value at the same position.
			sqlStr.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
			sqlStr.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
			sqlStr.AppendLine(" ,[CIHIDateSent],[BatchYear],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],[universalEpisodeIdentifier]) ");
			sqlStr.Append(" select r.AppType, r.AppID, r.RecordID, ");
			sqlStr.Append("@instNo");
			sqlStr.Append(",");
			sqlStr.Append("@chartNo");
			sqlStr.Append(",");
			sqlStr.Append("@patName");
			sqlStr.Append(",v.EncounterNumber,v.EncounterSequence,v.VisitDate,v.VisitTime,a.UserID,");
			sqlStr.Append("@delCoder");
			sqlStr.Append(",");
			//build here the delete date and time
			sqlStr.Append("a.OperationTime,a.OperationTime,");
			// userID fills PurgeUserID, after DeleteDate and DeleteTime both take the same
			// a.OperationTime value.
			sqlStr.Append(userID);
			sqlStr.Append(",");
			sqlStr.Append("@coderNo");
			// The two getdate() calls fill PurgeDate and PurgeTime with the server's current time,
			// and @coderNo before them fills PurgeCoder.
			sqlStr.Append(", getdate(), getdate(),");
			sqlStr.Append("@fileDate");
			sqlStr.Append(",");
			sqlStr.Append("@batYear");
			sqlStr.Append(",");
			sqlStr.Append("@abstNo");
			sqlStr.Append(",");
			sqlStr.Append("@isComplete");
			sqlStr.Append(",");
			sqlStr.Append("@isValid");
			sqlStr.Append(",");
			sqlStr.Append("@isFile");
			sqlStr.Append(",");
			sqlStr.Append("@isCorrect");
            // The delete reason and the episode identifier are read from the record row, not from
            // the deleteReason argument.
            sqlStr.AppendLine(",r.deleteReason,r.universalEpisodeIdentifier");
            // Each subquery takes top 1, so the comma join yields at most one row to insert; a
            // missing record, visit or audit row makes the whole insert add nothing.
            sqlStr.AppendLine($"from (select top 1 * from VH_Record where RecordID = {recordID} and AppType = 50000) r, ");
			sqlStr.AppendLine($" (select top 1 * from VH_Visit where RecordID = {recordID}) v, ");
			// Ordering by OperationTime descending picks the newest matching audit row, whose
			// UserID and time become the delete user, date and time.
			sqlStr.AppendLine($"(select top 1 * from AUD_OperationAudit where RecordID = {recordID} and ModuleType = 50000 and Operation = 5 order by OperationTime desc) a");

			// fileDate is converted from the caller's dateformat to the system base format and is
			// sent only if the result parses as a date; anything else is stored as NULL.
			object fileDateValue = DBNull.Value;
			fileDate = cCommonMethods.FormatSystemDateBaseFormat(dateformat, fileDate);
			if (cCommonMethods.IsDate(fileDate))
			{
				fileDateValue = fileDate;
			}

			ICommand command = new cCommand(eCommandType.ParameterizedQuery, sqlStr.ToString());
			command.Parameters.Include(new cParameter("@instNo", DbType.String, 0, VarcharValue(instNo)));
			command.Parameters.Include(new cParameter("@chartNo", DbType.String, 0, VarcharValue(chartNo)));
			// The name is shortened to 50 characters with Left before null mapping, so an overlong
			// name is cut rather than rejected.
			command.Parameters.Include(new cParameter("@patName", DbType.String, 0, VarcharValue(cCommonMethods.Left(patName, 50))));
			command.Parameters.Include(new cParameter("@delCoder", DbType.String, 0, VarcharValue(cCommonMethods.Left(delCoder, 50))));
			command.Parameters.Include(new cParameter("@coderNo", DbType.String, 0, VarcharValue(cCommonMethods.Left(coderNo, 50))));
			// fileDateValue already holds either a string or DBNull, so it does not go through
			// VarcharValue.
			command.Parameters.Include(new cParameter("@fileDate", DbType.String, 0, fileDateValue));
			command.Parameters.Include(new cParameter("@batYear", DbType.String, 0, VarcharValue(batYear)));
			command.Parameters.Include(new cParameter("@abstNo", DbType.String, 0, VarcharValue(abstNo)));
			command.Parameters.Include(new cParameter("@isComplete", DbType.String, 0, VarcharValue(isComplete)));
			command.Parameters.Include(new cParameter("@isValid", DbType.String, 0, VarcharValue(isValid)));
			command.Parameters.Include(new cParameter("@isFile", DbType.String, 0, VarcharValue(isFile)));
			command.Parameters.Include(new cParameter("@isCorrect", DbType.String, 0, VarcharValue(isCorrect)));

			return command;
		}

		/// <summary>
		/// Turns a null string into DBNull.Value so the parameter sends SQL NULL; any other string
		/// is passed unchanged.
		/// </summary>
		private static object VarcharValue(string value)
		{
			return (object)value ?? DBNull.Value;
		}
	} 
}
