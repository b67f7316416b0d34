/*
 * Supplies the SQL, the stored procedure call and the follow-up commands for the correction batch.
 * The record list and verify count queries select records whose status holds IsCorrect 2092 and
 * IsFileCreate 2082, for one institution and discharge date range. For care type A-C19 they are
 * narrowed to records with a diagnosis code starting U071 or U072. Each row the stored procedure
 * returns becomes one file line, made by joining its element columns in a fixed order. The batch
 * commands then set IsCorrect to 2093 and write history and audit rows.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
    public class cFileLayoutCorrectMADE_DAD : cFileLayout
    {
        internal cFileLayoutCorrectMADE_DAD(eFileCreateType fileCreateType,
                                           ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.MADE_DAD_Correct, fileCreateType, coreController, module, fileSettings)
		{
            // The element set is looked up by batch year, but CheckBatchRecordLine here builds
            // lines from the stored procedure columns rather than through FileElements.
            FileElements = cFileElementsMADE_DAD.Execute(FileSettings[eFileSetting.BatchYear]);
		}

        protected override void SetFileSummary()
        {
            PreFileSummary = "";
            PostFileSummary = "";
        }

        protected override DataSet GetBatchRecordList()
		{
			return null;
		}

        protected override string GetBatchRecordListSQL()
		{
			StringBuilder builder = new StringBuilder();
            // The 999 row cap matches the largest count the control header's three-digit,
            // zero-padded count field can show.
            builder.Append(" select top 999 v.RecordID ");
            // Maps the status code to a small number. A null becomes 2063 and falls to the else
            // branch, so a record with no IsValid gets 3; 2061 gives 0 and 2062 gives 4.
            builder.Append(" ,(case isnull(s.IsValid, 2063) when 2061 then 0 when 2062 then 4 else 3 end) as IsValid");
            // Same scheme for the custom check, but two codes give 0: null becomes 2178 and yields
            // 3, 2176 or 2179 yield 0, and 2177 yields 4.
            builder.Append(" ,(case isnull(s.IsCustomValid, 2178) when 2176 then 0 when 2179 then 0 when 2177 then 4 else 3 end) as IsCustomValid");
            // Inner joins drop any record lacking a status, visit or patient row; the patient join
            // also supplies ChartNumber for the ordering.
            builder.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // A null IsProfile counts as not a profile, as does a null IsDelete on the next line.
            builder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
            builder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            // CommandStatus later moves IsCorrect to 2093, which takes these records out of this
            // query on any later run.
            builder.Append(" and s.IsCorrect = 2092 ");
			builder.Append(" and s.IsFileCreate = 2082 ");
			builder.Append(" and v.InstitutionNumber = ");
			// Settings are joined into the SQL text rather than passed as parameters: the
			// institution goes in as a parsed number and the dates go through FormatVarchar.
			builder.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			// BETWEEN is inclusive, so discharges on both DateFrom and DateTo are included.
			builder.Append(" and v.DischargeDate between ");
			builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			builder.Append(" and ");
			builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

            // The exists subquery repeats the outer filters and is tied to the outer row by
            // RecordID. Its only added effect is to require a diagnosis whose code starts U071 or
            // U072. Because that condition tests icd.ValidateCode, records with no matching
            // diagnosis fail it despite the left joins.
            if (FileSettings[eFileSetting.CareType] == "A-C19")
            {
                builder.Append(" and exists (select er.RecordID ");
                builder.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                builder.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                builder.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                builder.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 10000 ");
                builder.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                builder.Append(" and es.IsCorrect = 2092 ");
                builder.Append(" and es.IsFileCreate = 2082 ");
                builder.Append(" and ev.InstitutionNumber = ");
                builder.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
                builder.Append(" and ev.DischargeDate between ");
                builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                builder.Append(" and ");
                builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                // Only the first four characters are compared, so longer codes beginning with
                // either value also match.
                builder.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                builder.Append(" and r.RecordID = er.RecordID) ");
            }

            // Visit date orders the rows, with chart number breaking ties.
            builder.Append(" order by v.VisitDate, c.ChartNumber ");
			return builder.ToString();
		}

        protected override string GetBatchVerifyCountSQL()
		{
			// When error files are allowed no count query is supplied at all. Any other value,
			// including an empty one, builds the count.
			if (FileSettings[eFileSetting.AllowErrorFile] == "1")
			{
                return "";
            }

            StringBuilder builder = new StringBuilder();
			builder.Append(" select count(v.RecordID) ");
            builder.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            builder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
            builder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            builder.Append(" and s.IsCorrect = 2092 ");
            builder.Append(" and s.IsFileCreate = 2082 ");
            builder.Append(" and v.InstitutionNumber = ");
            builder.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            builder.Append(" and v.DischargeDate between ");
            builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            builder.Append(" and ");
            builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // Counts records without IsValid 2061, nulls included. These are exactly the rows the
            // list query reports with an IsValid other than 0.
            builder.Append(" and (s.IsValid is null or s.IsValid != 2061) ");

            // Applies the same diagnosis restriction as the record list, so the count is drawn
            // from the same records.
            if (FileSettings[eFileSetting.CareType] == "A-C19")
            {
                builder.Append(" and exists (select er.RecordID ");
                builder.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                builder.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                builder.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");

                builder.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 10000 ");
                builder.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                builder.Append(" and es.IsCorrect = 2092 ");
                builder.Append(" and es.IsFileCreate = 2082 ");
                builder.Append(" and ev.InstitutionNumber = ");
                builder.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
                builder.Append(" and ev.DischargeDate between ");
                builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                builder.Append(" and ");
                builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                builder.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                builder.Append(" and r.RecordID = er.RecordID) ");
            }

            return builder.ToString();
		}

        protected override string GetBatchGrouperCountSQL()
		{
			return "";
		}

        protected override DataSet GetBatchFileContent()
		{
            string getPending = "0";
            // Sends 1 to the procedure's @LORLANIXCoder parameter when the current user has the
            // IsLORLANIXCoder flag, otherwise 0.
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder) getPending = "1";

            // The base name and the batch year together pick the procedure to call.
            string storedProcedureName = cGetStoredProcedureNameDAD.Execute("FC_MADE_DAD_Correct", FileSettings[eFileSetting.BatchYear]); // Pass in fiscal year to determine procedure name
			ICommand command = CreateCommand(eCommandType.StoredProcedure, storedProcedureName, 60);
			// Only the first character of InstitutionDisplay is sent as @province, e.g. 12345
			// gives 1.
			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
			command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
			command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
			command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
			command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, getPending));

			// Every row of the returned data set must carry the element columns read in
			// CheckBatchRecordLine.
			return cDataAccess.GetInstance().RetrieveStatement(command);
		}

        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
		{
		}

        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
		{
      // In verify-only mode nothing is written, so verification runs without adding any lines.
      if(cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
        return;

			StringBuilder builder = new StringBuilder();
            // The append order defines the field order of the output line. A DBNull column adds an
            // empty string, but a column name missing from the result throws.
            builder.Append(content["ControlElements"].ToString());
            builder.Append(content["DemographicElements"].ToString());
            builder.Append(content["AbstractIdentificationElements"].ToString());
            builder.Append(content["NonResidentInfoElements"].ToString());
            builder.Append(content["DeathInfoElements"].ToString());
            builder.Append(content["ObstetricalInformationElements"].ToString());
            builder.Append(content["NewbornStillbornInformationElements"].ToString());
            builder.Append(content["AlternateLevelCareElements"].ToString());
            builder.Append(content["MentalHealthElements"].ToString());
            builder.Append(content["SupplementalDataElements"].ToString());
            builder.Append(content["DesignationNonALCDelayElements"].ToString());
            builder.Append(content["FacilityTransfersElements"].ToString());
            builder.Append(content["EmergencyRoomElements"].ToString());
            builder.Append(content["NewField2008_2009Elements"].ToString());
            builder.Append(content["NewField2011_2012Elements"].ToString());
            builder.Append(content["NewField2013_2014Elements"].ToString());
            builder.Append(content["NewField2014_2015Elements"].ToString());
            builder.Append(content["AlternateLevelCareElements2"].ToString());

            fileRecords.Include(builder.ToString());
		}

        protected override ICommands BatchRecordCommands()
		{
			cCommands commands = new cCommands();
			// Status update, history insert and audit insert are supplied in that order. The first
			// two act on the same W3_FileCreateRecordList rows for this institution, year and
			// period.
			commands.Include(CommandStatus());
			commands.Include(CommandFileCreateHistory());
			commands.Include(CommandFileCreateAudit());
			return commands;
		}

        private ICommand CommandStatus()
		{
			StringBuilder builder = new StringBuilder();
			// Style 111 stores the file create date as yyyy/mm/dd text.
			builder.Append(" update s set s.IsCorrect = 2093, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			// Updates the records listed in W3_FileCreateRecordList for this batch, not the rows
			// returned by the record list query.
			builder.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
			builder.Append(" where l.InstitutionNumber = ");
			builder.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			builder.Append(" and l.BatchYear = ");
			builder.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			builder.Append(" and l.BatchPeriod = ");
			builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
			return CreateCommand(eCommandType.TextStatement, builder.ToString(), 60);
		}

        private ICommand CommandFileCreateHistory()
		{
			StringBuilder builder = new StringBuilder();
            builder.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // Writes history type 173. Style 14 cut to five characters keeps the hh:mi part of the
            // current time.
            builder.Append(" select [RecordID], 173, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            builder.Append(CoreController.CoreControlDetail.User.UserID);
            builder.Append(" from W3_FileCreateRecordList where InstitutionNumber = ");
            builder.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            builder.Append(" and BatchYear = ");
            builder.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            builder.Append(" and BatchPeriod = ");
            builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, builder.ToString(), 60);
		}

        private ICommand CommandFileCreateAudit()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("insert into	AUD_FileCreate ");
			builder.Append("([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) ");
			builder.Append("values('");
			// A new GUID is generated each time this command is built, so each audit row gets its
			// own ID.
			builder.Append(System.Guid.NewGuid());
			builder.Append("',");
			// AppType 10000 is the same value the record queries filter on.
			builder.Append(10000);
			builder.Append(",");
            builder.Append((int)eFileCreateType.MADE_DAD_Correct);
            builder.Append(",'',0,");
			builder.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			builder.Append(",");
			builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
			builder.Append(",");
			builder.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			builder.Append(",");
			builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
			builder.Append(",");
			builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			builder.Append(",");
			builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
			// FileName is stored empty, and CreateDate takes the full server date and time, unlike
			// the text dates written by the status and history commands.
			builder.Append(",'',getdate(), ");
			builder.Append(CoreController.CoreControlDetail.User.UserID);
			builder.Append(")");
			return CreateCommand(eCommandType.TextStatement, builder.ToString(), 60);
		}
	}
}
