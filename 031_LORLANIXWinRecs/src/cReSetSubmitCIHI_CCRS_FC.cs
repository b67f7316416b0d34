/*
 * Re-sets a submitted CCRS batch for one institution and date range. Execute hands one ordered set
 * of SQL statements to the data-access instance. Commands builds that set from one method per
 * table. Each update joins its target to VH_Record, VH_Status and VH_Visit and filters through the
 * shared WhereClause plus its own IsCorrect condition. A final insert records the re-set in
 * AUD_FileCreate.
 */
using System;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	internal static class cReSetSubmitCIHI_CCRS_FC
	{
		public static void Execute(
			int institution,
			string institutionDisplay,
			string batchYear,
			string batchPeriod,
			string dateFrom,
			string dateTo )
		{
			cDataAccess.GetInstance().ExecuteStatements( Commands( institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo ) );
		}

		private static ICommands Commands(
			int institution,
			string institutionDisplay,
			string batchYear,
			string batchPeriod,
			string dateFrom,
			string dateTo )
		{
			// Order is kept as included. Only VH_Status_Correct changes IsCorrect, and only from
			// 27093 to 27092, so the three table updates still match the same 27091 rows as the
			// first status update.
			ICommands cmd = new cCommands();
			cmd.Include( VH_Status_File( institution, dateFrom, dateTo ) );
			cmd.Include( VH_Status_Correct( institution, dateFrom, dateTo ) );
			cmd.Include( CCRS_Abstract( institution, dateFrom, dateTo ) );
			cmd.Include( CCRS_SecAA( institution, dateFrom, dateTo ) );
			cmd.Include( CCRS_SecU_Medication( institution, dateFrom, dateTo ) );
			cmd.Include( AUD_FileCreate( institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo ) );

			return cmd;
		}

		private static ICommand VH_Status_File(
			int institution,
			string dateFrom,
			string dateTo )
		{
			StringBuilder SQL = new StringBuilder();

			// Sets IsFileCreate to 27090 only on status rows whose IsCorrect is 27091.
			SQL.Append( @" update s set s.IsFileCreate = 27090 " );
			SQL.Append( @" from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock) " );
			SQL.Append( @" on r.RecordID = v.RecordID " );

			SQL.Append( WhereClause( institution, dateFrom, dateTo ) );
			SQL.Append( @" and s.IsCorrect = 27091 " );

			return new cCommand( eCommandType.TextStatement, SQL.ToString() );
		}

		private static ICommand VH_Status_Correct( 
			int institution,
			string dateFrom,
			string dateTo )
		{
			StringBuilder SQL = new StringBuilder();

			// Moves records whose IsCorrect is 27093 to 27092. IsFileCreate is left as it is.
			SQL.Append( @" update s set s.IsCorrect = 27092 " );
			SQL.Append( @" from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock) " );
			SQL.Append( @" on r.RecordID = v.RecordID " );

			SQL.Append( WhereClause( institution, dateFrom, dateTo ) );
			SQL.Append( @" and s.IsCorrect = 27093 " );

			return new cCommand( eCommandType.TextStatement, SQL.ToString() );
		}

		private static ICommand CCRS_Abstract( 
			int institution,
			string dateFrom,
			string dateTo )
		{
			StringBuilder SQL = new StringBuilder();

			// Clears BatchYear and BatchPeriod on the abstract, for records at IsCorrect 27091.
			SQL.Append( @" update a set a.BatchYear = null, a.BatchPeriod = null " );
			SQL.Append( @" from CCRS_Abstract a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID " );
			SQL.Append( @" inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock) " );
			SQL.Append( @" on r.RecordID = v.RecordID " );

			SQL.Append( WhereClause( institution, dateFrom, dateTo ) );
			SQL.Append( @" and s.IsCorrect = 27091 " );

			return new cCommand( eCommandType.TextStatement, SQL.ToString() );
		}

		private static ICommand CCRS_SecAA( 
			int institution,
			string dateFrom,
			string dateTo )
		{
			StringBuilder SQL = new StringBuilder();

			// Sets Y3 to 26055 on matching CCRS_SecAA rows, under the same 27091 condition as the
			// abstract update.
			SQL.Append( @" update a set a.Y3 = 26055 " );
			SQL.Append( @" from CCRS_SecAA a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID " );
			SQL.Append( @" inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock) " );
			SQL.Append( @" on r.RecordID = v.RecordID " );

			SQL.Append( WhereClause( institution, dateFrom, dateTo ) );
			SQL.Append( @" and s.IsCorrect = 27091 " );

			return new cCommand( eCommandType.TextStatement, SQL.ToString() );
		}

		private static ICommand CCRS_SecU_Medication(
			int institution,
			string dateFrom,
			string dateTo )
		{
			StringBuilder SQL = new StringBuilder();

			// Besides Y3, IsFile is reset to 0 on each matching medication row.
			SQL.Append( @" update a set a.Y3 = 26055, a.IsFile = 0 " );
			SQL.Append( @" from CCRS_SecU_Medication a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID " );
			SQL.Append( @" inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock) " );
			SQL.Append( @" on r.RecordID = v.RecordID " );

			SQL.Append( WhereClause( institution, dateFrom, dateTo ) );
			SQL.Append( @" and s.IsCorrect = 27091 " );

			return new cCommand( eCommandType.TextStatement, SQL.ToString() );
		}

		private static ICommand AUD_FileCreate(
			int institution,
			string institutionDisplay,
			string batchYear,
			string batchPeriod,
			string dateFrom,
			string dateTo )
		{
			StringBuilder SQL = new StringBuilder();

			SQL.Append("insert into AUD_FileCreate (" );
			SQL.Append(@"[AuditID]," );
			SQL.Append(@"[AppType]," );
			SQL.Append(@"[FileType]," );
			SQL.Append(@"[CareType]," );
			SQL.Append(@"[IsReSet]," );
			SQL.Append(@"[InstSystem]," );
			SQL.Append(@"[InstNumber]," );
			SQL.Append(@"[BatchYear]," );
			SQL.Append(@"[BatchPeriod]," );
			SQL.Append(@"[DateFrom]," );
			SQL.Append(@"[DateTo]," );
			SQL.Append(@"[FileName]," );
			SQL.Append(@"[CreateDate]," );
			SQL.Append(@"[CoderNumber]" );
			SQL.Append(") values(" );
			// Each audit row gets a fresh GUID, so repeated re-sets add rows and do not collide.
			SQL.Append("'" + Guid.NewGuid().ToString() + "'," );
			SQL.Append( "200000," );
			SQL.Append( "200,");
			SQL.Append( "'',");
			// IsReSet 1, with an empty FileName and a CareType of '', marks this entry as a re-set
			// rather than a created file.
			SQL.Append( "1," );
			// InstSystem gets the numeric institution and InstNumber the display text.
			SQL.Append( institution.ToString() + "," );
			SQL.Append( cCommonMethods.FormatVarchar( institutionDisplay ) + "," );
			SQL.Append( cCommonMethods.FormatVarchar( batchYear ) + "," );
			SQL.Append( cCommonMethods.FormatVarchar( batchPeriod ) + "," );
			SQL.Append( cCommonMethods.FormatVarchar( dateFrom ) + "," );
			SQL.Append( cCommonMethods.FormatVarchar( dateTo ) + "," );
			SQL.Append(@"'',");
			SQL.Append(@"getdate()," );
			SQL.Append(@"1");
			SQL.Append(")" );
		
			return new cCommand( eCommandType.TextStatement, SQL.ToString() );
		}

		/// <summary>
		/// Matches the base filter in cCheckReSetSubmitCIHI_CCRS_FC but without its IsFileCreate
		/// and IsCorrect conditions. Each caller appends its own "and s.IsCorrect = ..." right
		/// after the closing parentheses, so the trailing space matters.
		/// </summary>
		private static string WhereClause(
			int institution,
			string dateFrom,
			string dateTo )
		{
			StringBuilder SQL = new StringBuilder();

			SQL.Append( @" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 200000 " );
			SQL.Append( @" and v.InstitutionNumber = " + institution.ToString() + @" " );

			SQL.Append( @" and (v.VisitDate between " + cCommonMethods.FormatVarchar( dateFrom ) );
			SQL.Append( @" and " + cCommonMethods.FormatVarchar( dateTo ) );
			// When AssessmentType is 26043, an in-range admit date is enough if the visit came
			// within 14 days, even when the visit date is outside the range.
			SQL.Append( @" or (v.AdmitDate between " + cCommonMethods.FormatVarchar( dateFrom ) );
			SQL.Append( @" and " + cCommonMethods.FormatVarchar( dateTo ) );
			SQL.Append( @" and r.AssessmentType = 26043 and datediff(day, v.Admitdate, v.VisitDate) <= 14)) " );

			return SQL.ToString();
		}
	}
}
