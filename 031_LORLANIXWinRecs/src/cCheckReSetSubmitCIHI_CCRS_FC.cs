/*
 * Checks whether a batch period holds any records a re-set could act on, using an inline select
 * over VH_Record, VH_Status and VH_Visit. Execute validates its inputs, runs the query that
 * Command builds, and shows an information message when nothing matches. It returns true only when
 * the first result table has at least one row.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	internal static class cCheckReSetSubmitCIHI_CCRS_FC
	{
		public static bool Execute(
			int institutionNumber,
			string dateFrom,
			string dateTo )
		{
			if( institutionNumber == 0 ||
				! cCommonMethods.IsDate( dateFrom ) ||
				! cCommonMethods.IsDate( dateTo ) )
				return false;

			DataSet ds = cDataAccess.GetInstance().RetrieveStatement( Command( institutionNumber, dateFrom, dateTo ) );
			using( ds )
			{
				// A null DataSet and an empty first table are handled alike: the message is shown
				// and false returned. The using block accepts a null ds, so this check still runs.
				if( ds == null || ds.Tables[ 0 ].Rows.Count == 0 )
				{
					cShowMessageWindow.Execute( eMessageType.Information, @"There are no records to re-set in this batch period" );
					return false;
				}
				else return true;
			}
		}

		private static ICommand Command(
			int institutionNumber,
			string dateFrom,
			string dateTo )
		{
			StringBuilder SQL = new StringBuilder();

			SQL.Append( @" select r.RecordID from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock) " );
			SQL.Append( @" on r.RecordID = v.RecordID " );

			// Records must not be profiles, must have AppType 200000, and must have status
			// IsFileCreate 27089 with IsCorrect anything but 27092.
			SQL.Append( @" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 200000 " );
			SQL.Append( @" and s.IsFileCreate = 27089 and s.IsCorrect <> 27092" );

			SQL.Append( @" and v.InstitutionNumber = " + institutionNumber.ToString() );

			// A record matches on a visit date in range, or on an admit date in range when
			// AssessmentType is 26043 and the visit is at most 14 days after admission; admit on
			// day 1 and visit on day 12 gives datediff 11, which qualifies.
			SQL.Append( @" and (v.VisitDate between " + cCommonMethods.FormatVarchar( dateFrom ) );
			SQL.Append( @" and " + cCommonMethods.FormatVarchar( dateTo ) );
			SQL.Append( @" or (v.AdmitDate between " + cCommonMethods.FormatVarchar( dateFrom ) );
			SQL.Append( @" and " + cCommonMethods.FormatVarchar( dateTo ) );
			SQL.Append( @" and r.AssessmentType = 26043 and datediff(day, v.Admitdate, v.VisitDate) <= 14)) " );

			return new cCommand( eCommandType.TextStatement, SQL.ToString() );
		}
	}
}
