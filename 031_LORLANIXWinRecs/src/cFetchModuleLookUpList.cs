/*
 * Lists the lookup fields that a role may maintain in one module, by building and sending a T-SQL
 * batch. The batch keeps a select in the variable @sql so that more rows can be appended at run
 * time, then adds an order by and runs the string with exec. Fields come from FLD_Fields joined to
 * FLD_UsersFields for the module's AppID and the role ID. A field is kept only when it has
 * MainDataType 5, is not flagged in LookUpIgnoreMaint, is not at access level 3, and has a
 * LookUpID above 1000 or a positive work-area type. For the CurrentDAD module, fixed extra rows
 * are unioned in when a particular table exists in the database.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using DA = LORLANIX.DataAccess.cDataAccess;
using CM = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.WinRecs
{
	//--------------------------------------------------------------------------
	internal static class cFetchModuleLookUpList
	{
		public static DataSet Execute (IUser user, eModuleID moduleID)
		{
			// The command is plain text with no parameters, and the DataSet comes from the shared
			// data-access instance.
			return DA.GetInstance().RetrieveStatement( Command( user, moduleID ) );
		}

		//--------------------------------------------------------------------------
		private static ICommand Command (IUser user, eModuleID moduleID)
		{
			StringBuilder sql = new StringBuilder();
			sql.AppendLine( "declare @sql varchar(max) " );
			// The quote here opens the string literal that holds the dynamic select. It stays open
			// across the following appends and closes after the last where condition, so any
			// single quote inside must be doubled.
			sql.AppendLine( "set @sql = 'select ");
			sql.Append( " f.FieldID " );
			sql.Append( ",f.TableName " );
			sql.Append( ",f.ColumnName " );
			sql.Append( ",f.MainDataType " );
			// In this module two specific FieldIDs get a replacement FieldDataType in the result,
			// and every other field keeps its stored value. The column keeps the name
			// FieldDataType, so both branches return the same shape.
			if ( moduleID == eModuleID.KnowledgebaseAdministrator )
			{
				sql.Append( ",FieldDataType =" );
				sql.Append( "(case when f.FieldID = 400218 then 52" );
				sql.Append( " when f.FieldID = 400222 then 50" );
				sql.Append( " else f.FieldDataType" );
				sql.Append( " end) " );

			}
			else
			{
				sql.Append( ",f.FieldDataType " );
			}
			sql.Append( ",f.FieldSize " );
			sql.Append( ",f.LookUpLayout " );
			sql.Append( ",f.LookUpID " );
			sql.Append( ",f.LookUpFilter " );
			sql.Append( ",f.LookUpListFilter " );
			sql.Append( ",f.LookUpWorkAreaType " );
			sql.Append( ",u.UserHeader " );
			sql.Append( ",u.FieldEnabled " );
			sql.Append( ",u.FieldVisible " );

			sql.AppendLine( " from dbo.FLD_Fields f  with(nolock) " );
			sql.AppendLine( " inner join dbo.FLD_UsersFields u  with(nolock) on f.FieldID = u.FieldID " );
			sql.Append( " where u.AppID = " );
			// The enum's integer value is compared with AppID.
			sql.Append( ( (int) moduleID ).ToString() );
			sql.Append( " and u.UserID = " );
			// Rows of FLD_UsersFields are matched by putting the user's RoleID into the UserID
			// column, so one set of field settings serves every user with that role.
			sql.Append( user.UserProfile.RoleID.ToString() );
			sql.AppendLine( " and (f.LookUpIgnoreMaint is null or f.LookUpIgnoreMaint = 0) and f.AccessLevel <> 3 and f.MainDataType = 5 " );
			// The trailing quote closes the literal opened after set @sql.
			sql.AppendLine( " and (f.LookUpID > 1000 or f.LookUpWorkAreaType > 0) '" );

			//--------------------------------------------------------------------------
			// add extra luTables for ACHBC
			if ( moduleID == eModuleID.CurrentDAD )
			{
				// The existence check runs on the server inside the batch. The extra rows are
				// appended to @sql only where that table exists; elsewhere the batch returns the
				// base select alone.
				sql.AppendLine( "if exists (select * from information_schema.tables where table_name = 'DAD_GALNEVIK_AdmittingService') " );
				// Opens a second literal that is concatenated onto @sql. Names inside it use
				// doubled quotes, and it closes after the last union row.
				sql.AppendLine( "set @sql = @sql + 'union " );
				// Each added row is a constant select that supplies every column of the base
				// select in the same order, because a union needs matching column count and order.
				// Result column names come from the first select, so these aliases only label the
				// positions.
				sql.Append( "select FieldID = 19901" );
				sql.Append( ", TableName = ''DAD_GALNEVIK_AdmittingService''" );
				sql.Append( ", ColumnName = ''AdmittingService''" );
				sql.Append( ",  MainDataType = 5" );
				sql.Append( ", FieldDataType = 52" );
				sql.Append( ", FieldSize = 50" );
				sql.Append( ", LookUpLayout = 1001" );
				sql.Append( ", LookUpID = 0" );
				sql.Append( ", LookUpFilter = 0" );
				sql.Append( ", LookUpListFilter = Null" );
				sql.Append( ",  LookUpWorkAreaType = 96" );
				sql.Append( ", UserHeader = ''Customer Screen: Service''" );
				sql.Append( ", FieldEnabled = 1" );
				sql.AppendLine( ",  FieldVisible = 1 " );

				// Plain union, without all, also drops duplicate rows from the combined result.
				sql.AppendLine( "union " );
				sql.Append( "select FieldID = 19902" );
				sql.Append( ", TableName = ''DAD_GALNEVIK_NursingArea''" );
				sql.Append( ", ColumnName = ''NursingArea''" );
				sql.Append( ",  MainDataType = 5" );
				sql.Append( ", FieldDataType = 52" );
				sql.Append( ", FieldSize = 50" );
				sql.Append( ", LookUpLayout = 1002" );
				sql.Append( ", LookUpID = 0" );
				sql.Append( ", LookUpFilter = 0" );
				sql.Append( ", LookUpListFilter = Null" );
				sql.Append( ",  LookUpWorkAreaType = 97" );
				sql.Append( ", UserHeader = ''Customer Screen: Location''" );
				sql.Append( ", FieldEnabled = 1" );
				sql.AppendLine( ",  FieldVisible = 1 " );

				sql.AppendLine( "union " );
				sql.Append( "select FieldID = 19903" );
				sql.Append( ", TableName = ''DAD_GALNEVIK_SurgicalEpisode''" );
				sql.Append( ", ColumnName = ''ORAnestheticTechnique''" );
				sql.Append( ",  MainDataType = 5" );
				sql.Append( ", FieldDataType = 52" );
				sql.Append( ", FieldSize = 50" );
				sql.Append( ", LookUpLayout = 1011" );
				sql.Append( ", LookUpID = 0" );
				sql.Append( ", LookUpFilter = 0" );
				sql.Append( ", LookUpListFilter = Null" );
				sql.Append( ",  LookUpWorkAreaType = 98" );
				sql.Append( ", UserHeader = ''Customer Screen: OR Anesthetic Technique''" );
				sql.Append( ", FieldEnabled = 1" );
				sql.AppendLine( ",  FieldVisible = 1 " );

				sql.AppendLine( "union " );
				sql.Append( "select FieldID = 19904" );
				sql.Append( ", TableName = ''DAD_GALNEVIK_SurgicalEpisode''" );
				sql.Append( ", ColumnName = ''ORPreopASA''" );
				sql.Append( ",  MainDataType = 5" );
				sql.Append( ", FieldDataType = 52" );
				sql.Append( ", FieldSize = 50" );
				sql.Append( ", LookUpLayout = 1012" );
				sql.Append( ", LookUpID = 0" );
				sql.Append( ", LookUpFilter = 0" );
				sql.Append( ", LookUpListFilter = Null" );
				sql.Append( ",  LookUpWorkAreaType = 99" );
				sql.Append( ", UserHeader = ''Customer Screen: OR ASA Class''" );
				sql.Append( ", FieldEnabled = 1" );
				sql.AppendLine( ",  FieldVisible = 1 " );

				sql.AppendLine( "union " );
				sql.Append( "select FieldID = 19905" );
				sql.Append( ", TableName = ''DAD_GALNEVIK_SurgicalEpisode''" );
				sql.Append( ", ColumnName = ''ORBCDiagnosisCode''" );
				sql.Append( ",  MainDataType = 5" );
				sql.Append( ", FieldDataType = 52" );
				sql.Append( ", FieldSize = 50" );
				sql.Append( ", LookUpLayout = 1013" );
				sql.Append( ", LookUpID = 0" );
				sql.Append( ", LookUpFilter = 0" );
				sql.Append( ", LookUpListFilter = Null" );
				sql.Append( ",  LookUpWorkAreaType = 100" );
				sql.Append( ", UserHeader = ''Customer Screen: OR BC Diagnosis Code''" );
				sql.Append( ", FieldEnabled = 1" );
				sql.AppendLine( ",  FieldVisible = 1 " );

				sql.AppendLine( "union " );
				sql.Append( "select FieldID = 19906" );
				sql.Append( ", TableName = ''DAD_GALNEVIK_SurgicalEpisode''" );
				sql.Append( ", ColumnName = ''ORCancelReason''" );
				sql.Append( ",  MainDataType = 5" );
				sql.Append( ", FieldDataType = 52" );
				sql.Append( ", FieldSize = 50" );
				sql.Append( ", LookUpLayout = 1014" );
				sql.Append( ", LookUpID = 0" );
				sql.Append( ", LookUpFilter = 0" );
				sql.Append( ", LookUpListFilter = Null" );
				sql.Append( ",  LookUpWorkAreaType = 101" );
				sql.Append( ", UserHeader = ''Customer Screen: OR Cancel Reason''" );
				sql.Append( ", FieldEnabled = 1" );
				sql.AppendLine( ",  FieldVisible = 1 " );

				sql.AppendLine( "union " );
				sql.Append( "select FieldID = 19907" );
				sql.Append( ", TableName = ''DAD_GALNEVIK_SurgicalEpisode''" );
				sql.Append( ", ColumnName = ''ORLocation''" );
				sql.Append( ",  MainDataType = 5" );
				sql.Append( ", FieldDataType = 52" );
				sql.Append( ", FieldSize = 50" );
				sql.Append( ", LookUpLayout = 1015" );
				sql.Append( ", LookUpID = 0" );
				sql.Append( ", LookUpFilter = 0" );
				sql.Append( ", LookUpListFilter = Null" );
				sql.Append( ",  LookUpWorkAreaType = 102" );
				sql.Append( ", UserHeader = ''Customer Screen: OR Operate Room''" );
				sql.Append( ", FieldEnabled = 1" );
				sql.AppendLine( ",  FieldVisible = 1 " );

				sql.AppendLine( "union " );
				sql.Append( "select FieldID = 19908" );
				sql.Append( ", TableName = ''DAD_GALNEVIK_SurgicalEpisode''" );
				sql.Append( ", ColumnName = ''ORSurgeryOutcome''" );
				sql.Append( ",  MainDataType = 5" );
				sql.Append( ", FieldDataType = 52" );
				sql.Append( ", FieldSize = 50" );
				sql.Append( ", LookUpLayout = 1020" );
				sql.Append( ", LookUpID = 0" );
				sql.Append( ", LookUpFilter = 0" );
				sql.Append( ", LookUpListFilter = Null" );
				sql.Append( ",  LookUpWorkAreaType = 103" );
				sql.Append( ", UserHeader = ''Customer Screen: OR Outcome''" );
				sql.Append( ", FieldEnabled = 1" );
				sql.AppendLine( ",  FieldVisible = 1 " );

				sql.AppendLine( "union " );
				sql.Append( "select FieldID = 19909" );
				sql.Append( ", TableName = ''DAD_GALNEVIK_SurgicalEpisode''" );
				sql.Append( ", ColumnName = ''ORPCATSDiagnosisCode''" );
				sql.Append( ",  MainDataType = 5" );
				sql.Append( ", FieldDataType = 52" );
				sql.Append( ", FieldSize = 50" );
				sql.Append( ", LookUpLayout = 1021" );
				sql.Append( ", LookUpID = 0" );
				sql.Append( ", LookUpFilter = 0" );
				sql.Append( ", LookUpListFilter = Null" );
				sql.Append( ",  LookUpWorkAreaType = 104" );
				sql.Append( ", UserHeader = ''Customer Screen: OR PCATS Diagnosis Code''" );
				sql.Append( ", FieldEnabled = 1" );
				sql.AppendLine( ",  FieldVisible = 1 " );

				// These constant rows bypass the AppID and role conditions of the base where
				// clause. They therefore appear for every role in this module, whether or not it
				// has FLD_UsersFields entries.
				sql.AppendLine( "union " );
				sql.Append( "select FieldID = 19925" );
				sql.Append( ", TableName = ''DAD_GALNEVIK_SurgicalProcedure''" );
				sql.Append( ", ColumnName = ''ORHAProcedure''" );
				sql.Append( ",  MainDataType = 5" );
				sql.Append( ", FieldDataType = 52" );
				sql.Append( ", FieldSize = 50" );
				sql.Append( ", LookUpLayout = 1025" );
				sql.Append( ", LookUpID = 0" );
				sql.Append( ", LookUpFilter = 0" );
				sql.Append( ", LookUpListFilter = Null" );
				sql.Append( ",  LookUpWorkAreaType = 105" );
				sql.Append( ", UserHeader = ''Customer Screen: OR HA CCI''" );
				sql.Append( ", FieldEnabled = 1" );
				// The trailing quote closes the literal started with set @sql = @sql +.
				sql.AppendLine( ",  FieldVisible = 1 '" );
			}

			//--------------------------------------------------------------------------
			sql.AppendLine( "set @sql = @sql + ' order by u.UserHeader' " );
			// exec runs the assembled string, and its result set is what the DataSet receives.
			sql.AppendLine( " exec (@sql) " );

			// The whole batch, including the declare and the existence check, is sent as a single
			// text statement.
			return new cCommand( eCommandType.TextStatement, sql.ToString() );
		}
	}
}
