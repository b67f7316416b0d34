/*
 * Builds a NACRS submission batch file and records the submission in the database. The constructor
 * picks the element layout for the batch year and gives each instance its own temp table name,
 * which is also written into FileSettings. GetBatchRecordList passes that table name to a load
 * procedure, and GetBatchVerifyCountSQL joins the same table to count the verifiable records.
 * GetBatchFileContent reads an abstract-number seed and calls the submit procedure;
 * CheckBatchRecordLine turns each returned row into one file line and tracks the highest abstract
 * number, which PostCreate saves as the seed for the next run. BatchRecordCommands returns the
 * status, abstract, assessment, history and audit statements that mark the listed records as
 * submitted.
 */
#region Namespace
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
#endregion Namespace

namespace LORLANIX.FileCreate
{
	/// <summary>LORLANIX System cFileLayout Library: Batch Submit NACRS_CIHI_V2011</summary>
	public class cFileLayoutSubmitCIHI_NACRS0: cFileLayout 
	{ /// ********** PUBLIC ********** ///
		
		/// <summary>
		/// FileSettings must already hold BatchYear here, because both the element layout and the
		/// temp table name are fixed at construction.
		/// </summary>
		internal cFileLayoutSubmitCIHI_NACRS0(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings ) 
			: base (eFileLayoutType.NACRS0_CIHI_Submit, fileCreateType, coreController, module, fileSettings) 
		{
			FileElements = cFileElementsCIHI_NACRS1.Execute( FileSettings[eFileSetting.BatchYear] );
			// AbstractNumber starts at 0 and is raised only by CheckBatchRecordLine, so it holds
			// the highest abstract number appended so far.
			this.AbstractNumber = 0;
			// The name is the user name followed by the current tick count; for example, user ab
			// at tick 638000000000000000 gives ab638000000000000000.
			this.BatchTempTableName = coreController.CoreControlDetail.User.UserName + DateTime.Now.Ticks.ToString();
			FileSettings[eFileSetting.BatchTempTableName] = this.BatchTempTableName;   //unique temp table name so an old temp table or a concurrent file create cannot clash
		}
		/// ********** PRIVATE ********** ///
		
		private int AbstractNumber { get; set; }
		private string BatchTempTableName { get; set; }  //name of temp table for submit
		
		/// ********** PROTECTED ********** ///
		protected override void SetFileSummary() 
		{
			// Both summaries report counters inherited from cFileLayout: the total before
			// verification and the valid count after it.
			this.PreFileSummary  = "NACRS Lite (submit): total records in batch: "+ (this.TotalRecordCount);
			this.PostFileSummary = "NACRS Lite (submit): final valid records in batch file: "+ (this.VerifyRecordCount);
		}
		
		protected override DataSet GetBatchRecordList() 
		{
			// The coder flag is kept as the string "0" or "1" and bound to an Int32 parameter;
			// only coder users send "1".
			string memNumber = "0";

			if (this.Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				memNumber = "1";
			}

			// The procedure name is resolved from a base name plus the batch year, so each year
			// can map to its own procedure.
			string sqlName = cGetStoredProcedureNameNACRS.Execute( "FC_NACRS0_SubmitLoad", FileSettings[eFileSetting.BatchYear] );
		
			ICommand command = this.CreateCommand( eCommandType.StoredProcedure, sqlName, 60 );
			// The per-instance temp table name goes to the load procedure so that
			// GetBatchVerifyCountSQL can join the same table by name.
			command.Parameters.Include( new cParameter( "@tableName" , ParameterDirection.Input , DbType.String , 50 , BatchTempTableName ) );
			command.Parameters.Include( new cParameter( "@institution" , ParameterDirection.Input , DbType.Int32 , 0 , FileSettings[eFileSetting.InstitutionSystem]) );
			command.Parameters.Include( new cParameter( "@dateFrom" , ParameterDirection.Input , DbType.String , 10 , FileSettings[eFileSetting.DateFrom]) );
			command.Parameters.Include( new cParameter( "@dateTo" , ParameterDirection.Input , DbType.String , 10 , FileSettings[eFileSetting.DateTo]) );
			command.Parameters.Include( new cParameter( "@careType" , ParameterDirection.Input , DbType.String , 10 , FileSettings[eFileSetting.CareType]) );
			
			command.Parameters.Include( new cParameter( "@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, memNumber));

			// The dataset is returned as the procedure produced it, with the 60-second timeout
			// given to CreateCommand.
			return cDataAccess.GetInstance().RetrieveStatement( command ); 
		}
		
		/// <summary>
		/// Returns an empty string, because this layout loads its record list through the stored
		/// procedure in GetBatchRecordList.
		/// </summary>
		protected override string GetBatchRecordListSQL() 
		{
			//no specification
			return "";
		}

		protected override string GetBatchVerifyCountSQL () 
		{
			// Only the exact string "1" disables the count; any other value, such as "true", still
			// builds the query.
			if (FileSettings[eFileSetting.AllowErrorFile] == "1")  //disable for test mode
			{
				return "";
			}

			// The count links records to status, visit, patient and temp-table rows, then filters
			// on app type, profile and delete flags, status codes, MIS care group, institution,
			// admit date range and excluded validity codes.
			StringBuilder sb = new StringBuilder();

			sb.Append( " select count(v.RecordID) " );
			sb.Append( " from VH_Record r with (nolock) " );
			sb.Append( " inner join VH_Status s with (nolock) on r.RecordID = s.RecordID " );
			sb.Append( " inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID " );
			sb.Append( " inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID " );

			//temp table instead of filter
			sb.Append( " inner join [");
			// The name is bracket-quoted and any ']' is doubled, so a name such as a]b becomes
			// [a]]b].
			sb.Append( this.BatchTempTableName.Replace("]", "]]") );
			sb.Append("] bt with (nolock) on r.RecordID = bt.RecordID ");
			
			// Although this is a left join, the later filter on m.AmCareGroup needs a matching
			// row, so visits with no MIS code match are not counted.
			sb.Append( " left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID " );
			
			// A null flag counts the same as 0, so records with IsProfile or IsDelete unset are
			// kept.
			sb.Append( " where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 " );
			sb.Append( " and (r.IsDelete is null or r.IsDelete = 0) " );

			sb.Append( " and s.IsCorrect = 4011 " );
			sb.Append( " and s.IsFileCreate = 4001 " );
			sb.Append(   " and s.IsLiteSubmit = 4550 ");

			//MIS filter
			sb.Append( " and m.AmCareGroup in ('CL', 'OT', 'DI') ");

			sb.Append( " and v.InstitutionNumber = " );
			// The institution is embedded as a parsed long rather than bound as a parameter.
			sb.Append( cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) );

			// SQL BETWEEN includes both ends, so visits admitted on DateFrom or on DateTo are
			// counted.
			sb.Append( " and v.AdmitDate between " );
			sb.Append( cCommonMethods.FormatVarchar( FileSettings[eFileSetting.DateFrom] ) );
			sb.Append( " and " );
			sb.Append( cCommonMethods.FormatVarchar( FileSettings[eFileSetting.DateTo] ) );
			// The explicit null test is needed because NOT IN against a null IsValid evaluates to
			// unknown and would drop the row.
			sb.Append( " and (s.IsValid is null or s.IsValid not in " );
			sb.Append( " (3981, 3984, 3985, 3986) )" );

			return sb.ToString();
		}
		
		protected override string GetBatchGrouperCountSQL() 
		{
			//no spec
			return "";
		}
		
		protected override DataSet GetBatchFileContent() 
		{
			string memNumber = "0";	//LORLANIX Coder Number

			// The seed is fetched before the command is built; it is the larger of the saved
			// institution setting and the computed next number.
			int seed = this.GetAbstractNumberSeed();

			if (this.Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				memNumber = "1";
			}
			string sqlName = cGetStoredProcedureNameNACRS.Execute( "FC_NACRS0_Submit", FileSettings[eFileSetting.BatchYear] );
		
			ICommand command = this.CreateCommand(eCommandType.StoredProcedure, sqlName, 60); 
			// From batch year 2022 on, the procedure also receives the temp table name; earlier
			// years call it without @tableName. CheckBatchRecordLine uses the same 2022 threshold.
			if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022) //Fiscal 2022
			{
				command.Parameters.Include( new cParameter( "@tableName" , ParameterDirection.Input , DbType.String , 50 , BatchTempTableName ) );
			}
			// The province is the first character of InstitutionDisplay; for example, "4ABC" gives
			// "4".
			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, FileSettings[eFileSetting.InstitutionSystem]));

			//LORLANIX Caller - Needed to link to a particular report				
			command.Parameters.Include( new cParameter( "@batchYear" , ParameterDirection.Input , DbType.String , 4 , FileSettings[eFileSetting.BatchYear]) );
			// The period is passed as stored here; only the control header pads it to two digits.
			command.Parameters.Include( new cParameter( "@batchPeriod" , ParameterDirection.Input , DbType.String , 2 , FileSettings[eFileSetting.BatchPeriod]) );

			command.Parameters.Include( new cParameter( "@dateFrom" , ParameterDirection.Input , DbType.String , 10 , FileSettings[eFileSetting.DateFrom]) );
			command.Parameters.Include( new cParameter( "@dateTo" , ParameterDirection.Input , DbType.String , 10 , FileSettings[eFileSetting.DateTo]) );
			command.Parameters.Include( new cParameter( "@careType" , ParameterDirection.Input , DbType.String , 10 , FileSettings[eFileSetting.CareType]) );
			
			// The seed goes to the procedure, and each returned row carries an AbstractNumber that
			// CheckBatchRecordLine tracks.
			command.Parameters.Include( new cParameter( "@abstractNumberI" , ParameterDirection.Input , DbType.Int32 , 0 , seed) );
  			command.Parameters.Include( new cParameter( "@LORLANIXCoder" , ParameterDirection.Input , DbType.Int32 , 0 , memNumber) );
									
			return cDataAccess.GetInstance().RetrieveStatement( command ); 
		}
		
		protected override void PreProcessFileHeader( cFileRecords fileRecords, int recordCount ) 
		{
			// The control header gets the period left-padded to two digits, so "3" becomes "03",
			// and the record count as text.
			fileRecords.Include( cControlHeaderCIHI_NACRS.Execute( FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], 
				FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), recordCount.ToString(), 
				FileSettings[eFileSetting.PeriodClosure], FileSettings[eFileSetting.SubmitType] ) );
		}
		
		/// <summary>
		/// Each row becomes one file line by joining its element columns in a fixed order; the
		/// order defines the record layout, and a missing column makes the DataRow indexer throw.
		/// </summary>
		protected override void CheckBatchRecordLine( Int64 recordID, DataRow content, cFileRecords fileRecords ) 
		{
			// In verify-only mode nothing is appended and AbstractNumber is not raised.
			if ( cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]) )
			{
				return;	//skip appending
			}

			int absNum = cCommonMethods.ParseInteger(content["AbstractNumber"].ToString());
			
			StringBuilder sb = new StringBuilder();
			sb.Append( content["ControlElements"].ToString() );
			sb.Append( content["DemographicElements"].ToString() );
			sb.Append( content["AdmissionElements"].ToString() );
			sb.Append( content["DischargeElements"].ToString() );
			sb.Append( content["ProviderElements"].ToString() );
			sb.Append( content["DiagnosisElements"].ToString() );
		
			sb.Append( content["InterventionElements"].ToString() );
			sb.Append( content["IntervAnaestElements"].ToString() );
		
			sb.Append( content["BloodElements"].ToString() );
		
			sb.Append( content["ReproductiveElements"].ToString() );	//NACRS2008
			sb.Append( content["MISElements"].ToString() );				//NACRS2008

			sb.Append( content["IntervDateElements"].ToString() );		//Fiscal2010
			sb.Append( content["DischargeElements2"].ToString() );		//Fiscal2010
			sb.Append( content["ClusterElements"].ToString() );			//Fiscal2010
			sb.Append( content["ClinicalElements"].ToString() );		//Fiscal2010
			sb.Append( content["ProjectElements"].ToString() );			//Fiscal2010
			sb.Append( content["MentalElements"].ToString() );			//Fiscal2010
			sb.Append( content["EDElements"].ToString() );				//Fiscal2010
			sb.Append( content["BloodElements2"].ToString() );			//Fiscal2010

			
			// The two extra columns are read only for batch year 2022 or later, so earlier result
			// sets do not need them.
			if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022) //Fiscal 2022
			{
				sb.Append( content["EDVSElements"].ToString() );
				sb.Append( content["Fiscal2022Elements"].ToString() );
			}

			fileRecords.Include( sb.ToString() );

			// Only the maximum is kept; rows with 105, 107 and 106 leave AbstractNumber at 107.
			if(absNum > this.AbstractNumber)
			{
				this.AbstractNumber = absNum;
			}
		}
		
		/// <summary>
		/// The statements run in this list order. All but the audit statement pick their rows from
		/// W3_FileCreateRecordList by layout type 155, institution, batch year and batch period.
		/// </summary>
		protected override ICommands BatchRecordCommands() 
		{
			// V3 updates
			ICommands commands = new cCommands();

			commands.Include( this.CommandStatus() );
			commands.Include( this.CommandAbstract() );
			commands.Include( this.CommandAssessment() );
			commands.Include( this.CommandFileCreateHistory() );
			commands.Include( this.CommandFileCreateAudit() );

			return commands;
		}

		// V3 updates: status
		private ICommand CommandStatus() 
		{
			StringBuilder sb = new StringBuilder();

			// FileCreateDate is stored as text; SQL Server style 111 gives yyyy/mm/dd.
			sb.Append( " update s set s.IsFileCreate = 4002, s.IsLiteSubmit = 4551, s.IsComplete = 3991 " );
			sb.Append(" , s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			sb.Append( " from [VH_Status] s " );
			sb.Append( " inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID " );
			sb.Append( " where l.LayoutType = 155 " );
			sb.Append( " and l.InstitutionNumber = " );
			sb.Append( cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) );
			sb.Append( " and l.BatchYear = " );
			sb.Append( cCommonMethods.ParseLong(FileSettings[eFileSetting.BatchYear]) );
			sb.Append( " and l.BatchPeriod = " );
			sb.Append( cCommonMethods.FormatVarchar( FileSettings[eFileSetting.BatchPeriod] ) );

			return this.CreateCommand(eCommandType.TextStatement, sb.ToString(), 60); 
		}

		// V3 updates: abstract
		private ICommand CommandAbstract() 
		{
			StringBuilder sb = new StringBuilder();

			// Batch year, batch period id and abstract number are copied from the matching list
			// row onto each abstract.
			sb.Append( " update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.AbstractNumber = l.AbstractNumber " );
			sb.Append( " from NACRS_Abstract a " );
			sb.Append( " inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID " );
			sb.Append( " where l.LayoutType = 155 " );
			sb.Append( " and l.InstitutionNumber = " );
			sb.Append( cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) );
			sb.Append( " and l.BatchYear = " );
			sb.Append( cCommonMethods.ParseLong(FileSettings[eFileSetting.BatchYear]) );
			sb.Append( " and l.BatchPeriod = " );
			sb.Append( cCommonMethods.FormatVarchar( FileSettings[eFileSetting.BatchPeriod] ) );

			return this.CreateCommand(eCommandType.TextStatement, sb.ToString(), 60); 
		}
		
		// V3 updates: assessment
		private ICommand CommandAssessment() 
		{
			StringBuilder sb = new StringBuilder();
			 
			sb.Append( " update a set a.SubmissionLevelCode = 3470 " );   //submitted
			sb.Append( " from [NACRS_Assessment] a" );
			sb.Append( " inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID " );
			sb.Append( " where l.LayoutType = 155 " );
			sb.Append( " and l.InstitutionNumber = " );
			sb.Append( cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) );
			sb.Append( " and l.BatchYear = " );
			sb.Append( cCommonMethods.ParseLong(FileSettings[eFileSetting.BatchYear]) );
			sb.Append( " and l.BatchPeriod = " );
			sb.Append( cCommonMethods.FormatVarchar( FileSettings[eFileSetting.BatchPeriod] ) );

			return this.CreateCommand(eCommandType.TextStatement, sb.ToString(), 60); 
		}

		// V3 updates: file Create History
		private ICommand CommandFileCreateHistory() 
		{
			StringBuilder sb = new StringBuilder();

			// One history row is inserted per listed record; style 111 gives the date as
			// yyyy/mm/dd, and style 14 cut to five characters gives the time as hh:mi.
			sb.Append( " insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) " );
			sb.Append( " select [RecordID], 155, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), " );
			// The user id is appended straight into the SQL text.
			sb.Append( this.CoreController.CoreControlDetail.User.UserID );
			sb.Append( " from W3_FileCreateRecordList where LayoutType = 155 " );
			sb.Append( " and InstitutionNumber = " );
			sb.Append( cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) );
			sb.Append( " and BatchYear = " );
			sb.Append( cCommonMethods.ParseLong(FileSettings[eFileSetting.BatchYear]) );
			sb.Append( " and BatchPeriod = " );
			sb.Append( cCommonMethods.FormatVarchar( FileSettings[eFileSetting.BatchPeriod] ) );

			return this.CreateCommand(eCommandType.TextStatement, sb.ToString(), 60); 
		}

		// V3 updates: file Create audit
		private ICommand CommandFileCreateAudit() 
		{
			StringBuilder sb = new StringBuilder();

			// Each call inserts one audit row with a new GUID, an empty CareType and IsReSet set
			// to 0.
			sb.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) ");
			sb.Append("values('" );
			sb.Append(Guid.NewGuid());
			sb.Append("'," );
			sb.Append(30000 );
			sb.Append("," );
			sb.Append(155 );
			sb.Append(",''" );
			sb.Append(",0," );
			sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) );
			sb.Append("," );
			sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]) );
			sb.Append("," );
			sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.BatchYear]) );
			sb.Append("," );
			sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]) );
			sb.Append("," );
			sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) );
			sb.Append("," );
			sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]) );
			// The file name is formatted first and then cut to its first 250 characters.
			sb.Append($",{cCommonMethods.Left(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.FileName]), 250)}");
			sb.Append(", getdate(), ");
			sb.Append(this.CoreController.CoreControlDetail.User.UserID );
			sb.Append(")");

			return this.CreateCommand(eCommandType.TextStatement, sb.ToString(), 60); 
		}
		
		/// <summary>
		/// Abstract Number controlled by Application Settings
		/// </summary>
		private int GetAbstractNumberSeed() 
		{
			// Year and period are joined with no separator; year 2023 and period 05 give the key
			// NACRS_Abstract_Number_202305.
			string cKey = "NACRS_Abstract_Number_" + FileSettings[eFileSetting.BatchYear] + FileSettings[eFileSetting.BatchPeriod];
			int currentNumber = cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), cKey));
			int maxNumber = cGetNextAbstractNumberNACRS.Execute( FileSettings[eFileSetting.InstitutionSystem], FileSettings[eFileSetting.PeriodDateFrom], FileSettings[eFileSetting.PeriodDateTo] );		
			// If the two numbers are equal, the saved setting is returned.
			if (maxNumber > currentNumber) 
			{
				return maxNumber;
			} 
			else 
			{
				return currentNumber;
			}												
		}

		public override void PostCreate ( )
		{
			// The key must be built exactly as in GetAbstractNumberSeed, or the next run reads a
			// different setting.
			string key = "NACRS_Abstract_Number_" + FileSettings[eFileSetting.BatchYear] + FileSettings[eFileSetting.BatchPeriod];

			// The setting is deleted and then saved, so it ends up holding the highest abstract
			// number seen in this run.
			cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), key);
			cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), key, this.AbstractNumber.ToString());
		}
	}
}
