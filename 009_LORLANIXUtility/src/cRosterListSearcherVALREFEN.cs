/*
 * Fetches a fixed roster list of records from hard-coded SQL text. Query returns null when there
 * are no elements; otherwise it builds a plain text command with no parameters and runs it through
 * the data-access singleton. Of the roster elements, only ViewDeleteFlagRecord is read, and
 * ModuleType and ModuleID are not used.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
	public class cRosterListSearcherVALREFEN
    {
		public cRosterListSearcherVALREFEN(cRosterListElements rosterListElements)
		{
			RosterListElements = rosterListElements;
		}

		#region " Properties "
		public cRosterListElements RosterListElements { get; private set; }
		#endregion

		#region " Methods "
		public DataSet Query()
		{
			if (RosterListElements == null)
			{
				return null;
			}

			return cDataAccess.GetInstance().RetrieveStatement(Command());
		}

		private ICommand Command()
		{
			StringBuilder stringBuilder = new StringBuilder();

			// The first four columns are the record id, app id, link id and a literal 0, the same
			// four-column shape as the leading key columns cSelectBuilder emits.
			stringBuilder.Append(" select r.RecordID, r.AppID, r.LinkID, 0, ");
			stringBuilder.Append(" h.UserCode as [Hospital Link], i.UserCode as [Facility Number], ");
			// isdate guards the conversion: valid dates are shown in style 111 (yyyy/mm/dd), and
			// text that is not a date comes back unchanged instead of failing the query.
			stringBuilder.Append(" (case isdate(v.VisitDate) when 1 then convert(varchar(10), convert(datetime, v.VisitDate), 111) when 0 then v.VisitDate end) as [Visit Date], ");
			stringBuilder.Append(" c.ChartNumber as [Chart Number], d.LastName as [Last Name], d.FirstName as [First Name], ");
			stringBuilder.Append(" (case isdate(d.BirthDate) when 1 then convert(varchar(10), convert(datetime, d.BirthDate), 111) when 0 then d.BirthDate end)  as [Birth Date], ");
			stringBuilder.Append(" lu1.UserCode as [Assessment Type], lu2.UserCode as [Program Type] ");

			// Every join is a left join, so a record with no row in any of these tables still
			// appears, with nulls in those columns. The nolock hint reads without taking shared
			// locks.
			stringBuilder.Append(" from VH_Record r with (nolock) ");
			stringBuilder.Append(" left join VH_Demographic d with (nolock) on r.RecordID = d.RecordID ");
			stringBuilder.Append(" left join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
			stringBuilder.Append(" left join VH_Status s with (nolock) on r.RecordID = s.RecordID ");
			stringBuilder.Append(" left join VALREFEN_ClientInfo ci with (nolock) on r.RecordID = ci.RecordID ");
			stringBuilder.Append(" left join HOSP_LookUp h with (nolock) on h.RecordID = r.HospitalID ");
			stringBuilder.Append(" left join INST_LookUp i with (nolock) on i.RecordID = v.InstitutionNumber ");

			stringBuilder.Append(" left join CPI_Record c with (nolock) on c.RecordID = r.PatientID ");
			stringBuilder.Append(" left join LU_LookUps lu1 with (nolock) on lu1.RecordID = r.AssessmentType ");
			stringBuilder.Append(" left join LU_LookUps lu2 with (nolock) on lu2.RecordID = ci.ProgramType ");

			// A null IsProfile counts as not a profile, and a null IsComplete is kept, so rows
			// with no status row still pass.
			stringBuilder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 100000 and (s.IsComplete is null or s.IsComplete <> 9961) ");

			// Deleted records are hidden unless the flag parses as true, and an unset flag reads
			// as "".
			if (!cCommonMethods.ParseBoolean(RosterListElements[eRosterListElement.ViewDeleteFlagRecord]))
			{
				stringBuilder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			}

			// A text statement is enough because no caller value is placed into the SQL.
			return new cCommand(eCommandType.TextStatement, stringBuilder.ToString());
		}
        #endregion
    }
}
