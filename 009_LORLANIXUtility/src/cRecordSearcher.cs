/*
 * Runs a record search described by a cRecordSearchElements and can audit it. Query joins the
 * SELECT, FROM, WHERE and ORDER BY text from four builder classes into one parameterized command
 * and runs it through the data-access singleton. The WHERE builder binds its values onto the
 * command it is given, so that same command has to be the one executed. Audit always stores the
 * query text and, when the user profile enables it, also stores the ids of the matching records.
 * Disposing the searcher also disposes the elements object it was given, so it owns that object.
 */
using System;
using System.Text;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
	public class cRecordSearcher : IDisposable
	{
		private bool disposed;

		public cRecordSearcher(ICoreControlDetail coreControlDetail, cRecordSearchElements recordSearchElements)
		{
			CoreControlDetail = coreControlDetail;
			RecordSearchElements = recordSearchElements;
		}

		#region " Destructors "
		~cRecordSearcher()
		{
			Dispose(false);
		}
		#endregion

		#region " Properties "
		private ICoreControlDetail CoreControlDetail { get; set; }

		public cRecordSearchElements RecordSearchElements { get; private set; }
		#endregion

		#region " Methods "
		/// <summary>
		/// Returns null rather than an empty DataSet when there are no elements or no search
		/// fields, so callers must check for null.
		/// </summary>
		public DataSet Query()
		{
			if (RecordSearchElements == null || RecordSearchElements.SearchFields == null || RecordSearchElements.SearchFields.Count <= 0)
			{
				return null;
			}

			return cDataAccess.GetInstance().RetrieveStatement(BuildQuery());
		}

		public void Audit()
		{
			// The header row is written every time. The record-id rows follow only when
			// EnableSearchAudit parses as true, and the returned id links the two.
			long auditID = BuildAuditSearch();

			if (cCommonMethods.ParseBoolean(RecordSearchElements.CoreControlDetail.Profile.GetProfileElement(eProfileElement.EnableSearchAudit)))
			{
				BuildAuditSearchRecord(auditID);
			}
		}

		private ICommand BuildQuery()
		{
			// The command starts with empty text so BuildWhere can attach parameters to it before
			// the final text is set.
			ICommand command = new cCommand(eCommandType.ParameterizedQuery, "");

			StringBuilder commandText = new StringBuilder();

			commandText.AppendLine(BuildSelect());
			commandText.AppendLine(BuildFrom());
			// The command is passed in because the WHERE builder adds the values it binds, such as
			// @sl, to the command's parameters.
			commandText.AppendLine(BuildWhere(command));
			commandText.AppendLine(BuildSort());

			command.CommandText = commandText.ToString();

			return command;
		}

		private string BuildSelect()
		{
			cSelectBuilder selectBuilder = new cSelectBuilder(RecordSearchElements);
			return selectBuilder.Query();
		}

		private string BuildFrom()
		{
			cFromBuilder fromBuilder = new cFromBuilder(CoreControlDetail, RecordSearchElements);
			return fromBuilder.Query();
		}

		private string BuildWhere(ICommand command)
		{
			cWhereBuilder whereBuilder = new cWhereBuilder(CoreControlDetail, RecordSearchElements);
			return whereBuilder.Query(command);
		}

		private string BuildSort()
		{
			cOrderByBuilder orderByBuilder = new cOrderByBuilder(CoreControlDetail, RecordSearchElements);
			return orderByBuilder.Query();
		}

		private long BuildAuditSearch()
		{
			ICommand command = BuildQuery();
			StringBuilder stringBuilder = new StringBuilder();
			long lngAuditID = cDataAccess.GetInstance().GetNextLookUpKey();

			stringBuilder.Append(" insert into [dbo].[AUD_Search] ([AuditID],[ModuleType],[AppID],[UserID],[SearchDate],[SearchSQL]) ");
			stringBuilder.Append(" values ( ");
			stringBuilder.Append(lngAuditID);
			stringBuilder.Append(" , ");
			stringBuilder.Append((int)RecordSearchElements.ModuleType);
			stringBuilder.Append(" , ");
			stringBuilder.Append((int)RecordSearchElements.ModuleID);
			stringBuilder.Append(" , ");
			stringBuilder.Append(CoreControlDetail.User.UserID);
			stringBuilder.Append(" , getdate(), ");
			stringBuilder.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(command.CommandText, 8000)));
			stringBuilder.Append(") ");

			ICommand command2 = new cCommand(eCommandType.TextStatement, stringBuilder.ToString());
			cDataAccess.GetInstance().ExecuteStatement(command2);

			return lngAuditID;
		}

		/// <summary>
		/// Builds an INSERT ... SELECT that reuses the search's FROM and WHERE, so the rows stored
		/// are the records the search matches. The text has no TOP and no ORDER BY, so every match
		/// is stored, not just the top count. It uses a fresh parameterized command so the WHERE
		/// parameters bind to the statement that runs.
		/// </summary>
		private void BuildAuditSearchRecord(long auditID)
		{
			StringBuilder stringBuilder = new StringBuilder();
			ICommand command = new cCommand(eCommandType.ParameterizedQuery, "");

			stringBuilder.Append(" insert into [dbo].[AUD_SearchRecords] ([AuditID], [RecordID]) select ");
			stringBuilder.Append(auditID);
			stringBuilder.Append(", ");
			stringBuilder.Append(RecordSearchElements[eRecordSearchElement.BaseSearchTable]);
			stringBuilder.Append(".");
			stringBuilder.Append(RecordSearchElements[eRecordSearchElement.RecordKeyName]);
			stringBuilder.Append(BuildFrom());
			stringBuilder.Append(BuildWhere(command));

			command.CommandText = stringBuilder.ToString();

			cDataAccess.GetInstance().ExecuteStatement(command);
		}
		#endregion

		#region " Dispose "
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The elements object passed to the constructor is disposed here, so callers must not use
		/// it after disposing the searcher.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				if (RecordSearchElements != null)
				{
					RecordSearchElements.Dispose();
					RecordSearchElements = null;
				}
			}

			disposed = true;
		}
		#endregion
	}
}
