/*
 * Builds one T-SQL batch that lists the CC register entries for a patient, and runs it through the
 * shared data access instance, returning the DataSet it produces. Execute hands the command built
 * by Command to RetrieveStatement. Inside the batch, up to three searches fill a temp table with
 * visit records, tried in order: by health care number and province, then by chart number within
 * the chart's hospital and region, then by regional patient ID. Each search runs only while the
 * earlier ones have found nothing. The rows found are cut down to those with a CC_DiseaseRegister
 * row, filled in with sequence, problem, date and professional, and returned sorted.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Keeps no state, so each call builds a new command and concurrent calls share nothing but the
    /// data access instance.
    /// </summary>
    internal static class cGetZENVAFENRegisterList
    {
        /// <summary>
        /// Gets the CC register data dependent upon patient information
        /// </summary>
        /// <returns>The CC register data for this patient</returns>
		public static DataSet Execute(ICoreController coreController, Int64 chartNumber, string healthCareNumber, string HCNProvince, string regionalPatientID)
        {
            // Only regionalPatientID reaches the server as a real parameter; the chart number,
            // health care number and province are written into the SQL text itself.
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, chartNumber, healthCareNumber, HCNProvince, regionalPatientID));
        }
        private static ICommand Command(ICoreController coreController, Int64 chartNumber, string healthCareNumber, string HCNProvince, string regionalPatientID)
        {
            // The format comes from the controller's profile and is later placed into the final
            // select exactly as GetSQLDateFormat returns it, with no quoting added here.
            String dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            StringBuilder commandStr = new StringBuilder();
            // @HospID and @RegionID are set only by the second search, and @count records whether
            // any search has found rows yet.
            commandStr.AppendLine("declare ");
            commandStr.AppendLine("    @ChartNumber as int, ");
            commandStr.AppendLine("    @HCN as varchar(12), ");
            commandStr.AppendLine("    @HCNProvince as varchar(12), ");
            commandStr.AppendLine("    @RegionID as int, ");
            commandStr.AppendLine("    @HospID as int, ");
            commandStr.AppendLine("    @RegionPatientID as varchar(50) ");
            // Stops row-count messages from the many inserts and updates that run before the final
            // select; it is switched back on at the very end.
            commandStr.AppendLine("set nocount on ");
		    // chartNumber is an Int64 but @ChartNumber is an int, so the value must fit in an int
		    // for the batch to run.
		    commandStr.AppendLine($"set @ChartNumber = {chartNumber} ");
            // Doubling single quotes keeps the value a single SQL literal, so O'Neil becomes
            // 'O''Neil'; a null argument gives '' because the null-conditional call yields null,
            // which interpolates as empty text.
            commandStr.AppendLine($"set @HCN = '{healthCareNumber?.Replace("'", "''")}' ");
            commandStr.AppendLine($"set @HCNProvince = '{HCNProvince?.Replace("'", "''")}' ");
            // Copies the parameter into a local variable so the third search can replace it with
            // the chart's own value.
            commandStr.AppendLine("set @RegionPatientID = @RegionalPatientID ");
            commandStr.AppendLine("declare @count int ");
            // Each search fills only RecordID, AppID, the three link codes and ChartNumber; the
            // other columns stay null until the updates further down.
            commandStr.AppendLine("Create TABLE #visit( ");
            commandStr.AppendLine("    [RecordID][int], ");
            commandStr.AppendLine("    [AppID] int, ");
            commandStr.AppendLine("    [Institution] [varchar](250) COLLATE Latin1_General_CI_AS, ");
            commandStr.AppendLine("    [RegionalLink] [varchar](250) COLLATE Latin1_General_CI_AS, ");
            commandStr.AppendLine("    [HospitalLink] [varchar](250) COLLATE Latin1_General_CI_AS, ");
            commandStr.AppendLine("    [ChartNumber] [varchar](50) COLLATE Latin1_General_CI_AS, ");
            commandStr.AppendLine("    [SequenceNumber] int, ");
            commandStr.AppendLine("    [RegisterDate] [varchar](50) COLLATE Latin1_General_CI_AS, ");
            commandStr.AppendLine("    [Problem] [varchar](250) COLLATE Latin1_General_CI_AS, ");
            commandStr.AppendLine("    [HCPNumber] [varchar](250) COLLATE Latin1_General_CI_AS ");
            commandStr.AppendLine(") ");
            commandStr.AppendLine("begin ");
            commandStr.AppendLine("    set @count = 0 ");
            // Runs the first search only when the number has at least two characters, so null, ''
            // or a single character skips directly to the chart search.
            commandStr.AppendLine("    if len(isnull(@HCN, '')) > 1 ");
            commandStr.AppendLine("    begin ");
            commandStr.AppendLine("        insert into #visit(RecordID, AppID, Institution, RegionalLink, HospitalLink, ChartNumber) ");
            commandStr.AppendLine("        select ");
            commandStr.AppendLine("            lt.RecordID, AppID, ");
            commandStr.AppendLine("            (select top 1 UserCode from INST_LookUp where RecordID = isnull(v.InstitutionNumber, 0)), ");
            commandStr.AppendLine("            (select top 1 UserCode from REGN_LookUp where RecordID = isnull(lt.RegionID, 0)), ");
            commandStr.AppendLine("            (select top 1 UserCode from HOSP_LookUp where RecordID = isnull(lt.HospitalID, 0)), ");
            commandStr.AppendLine("            (select ChartNumber from CPI_Record where RecordID = lt.PatientID) ");
            commandStr.AppendLine("        from VH_Record lt ");
            commandStr.AppendLine("            inner join VH_Visit v on lt.RecordID = v.RecordID ");
            commandStr.AppendLine("            inner join VH_Demographic d on lt.RecordID = d.RecordID ");
            // A left join, so demographic rows with no province lookup are still kept and then
            // pass the province test below.
            commandStr.AppendLine("            left  join LU_Lookups p on d.HCNProvince = p.RecordID ");
            commandStr.AppendLine("        where d.HealthCareNumber = @HCN ");
            // Rows whose IsDelete is 1 or 3 are left out, a null IsDelete counts as 0, and only
            // AppID 400000 is taken; all three searches use the same filter.
            commandStr.AppendLine("            and isnull(IsDelete, 0) not in (1, 3) and AppID = 400000 ");
            commandStr.AppendLine("            and(p.ValidateCode = @HCNProvince or @HCNProvince = '' or p.RecordID is null) ");
            // @@Rowcount must be read directly after the insert, because any statement in between
            // would reset it.
            commandStr.AppendLine("        set @count = @@Rowcount ");
            commandStr.AppendLine("    end ");
            commandStr.AppendLine("    if @count = 0 ");
            commandStr.AppendLine("    begin ");
            // If the chart has no CPI_Record row, both variables stay null; the case tests then
            // give null, and only records with no hospital or region set can pass.
            commandStr.AppendLine("        select @HospID = isnull(HospitalID, 0), @RegionID = isnull(RegionID, 0) from CPI_Record where RecordID = @ChartNumber");
            commandStr.AppendLine("        insert into #visit(RecordID, AppID, Institution, RegionalLink, HospitalLink, ChartNumber) ");
            commandStr.AppendLine("        select ");
            commandStr.AppendLine("            lt.RecordID, AppID, ");
            commandStr.AppendLine("            (select top 1 UserCode from INST_LookUp where RecordID = isnull(v.InstitutionNumber, 0)), ");
            commandStr.AppendLine("            (select top 1 UserCode from REGN_LookUp where RecordID = isnull(lt.RegionID, 0)), ");
            commandStr.AppendLine("            (select top 1 UserCode from HOSP_LookUp where RecordID = isnull(lt.HospitalID, 0)), ");
            commandStr.AppendLine("            (select ChartNumber from CPI_Record where RecordID = lt.PatientID) ");
            commandStr.AppendLine("        from VH_Record lt ");
            commandStr.AppendLine("            inner join VH_Visit v on lt.RecordID = v.RecordID ");
            commandStr.AppendLine("        where PatientID = @ChartNumber ");
            // Example with @HospID = 5: a record with hospital 5 or with no hospital passes, and
            // hospital 7 fails; with @HospID = 0 the case gives 0 = 0 and every hospital passes.
            // The region test works the same way.
            commandStr.AppendLine("        and (isnull(lt.HospitalID, 0) = 0 or @HospID = case @HospID when 0 then 0 else isnull(lt.HospitalID, 0) end) ");
            commandStr.AppendLine("        and (isnull(lt.RegionID, 0) = 0 or @RegionID = case @RegionID when 0 then 0 else isnull(lt.RegionID, 0) end) ");
            commandStr.AppendLine("        and isnull(IsDelete, 0) not in (1, 3) and AppID = 400000 ");
            commandStr.AppendLine("        set @count = @@Rowcount ");
            commandStr.AppendLine("    end ");
            commandStr.AppendLine("    if @count = 0 ");
            commandStr.AppendLine("    begin ");
            // The regional patient ID used here is read from the chart's own CPI_Record row, or the
            // value passed in when that row has none, and only a non-empty value is used.
            commandStr.AppendLine("        set @RegionPatientID = isnull((select RegionPatientID from CPI_Record where RecordID = @ChartNumber and isnull(RegionPatientID, '') <> ''), @RegionPatientID) ");
            // The if applies only to the insert that follows, so an empty regional ID leaves
            // #visit empty and the batch still returns an empty result set.
            commandStr.AppendLine("        if isnull(@RegionPatientID, '') <> '' ");
            commandStr.AppendLine("            insert into #visit(RecordID, AppID, Institution, RegionalLink, HospitalLink, ChartNumber) ");
            commandStr.AppendLine("            select ");
            commandStr.AppendLine("                lt.RecordID, AppID, ");
            commandStr.AppendLine("                (select top 1 UserCode from INST_LookUp where RecordID = isnull(v.InstitutionNumber, 0)), ");
            commandStr.AppendLine("                (select top 1 UserCode from REGN_LookUp where RecordID = isnull(lt.RegionID, 0)), ");
            commandStr.AppendLine("                (select top 1 UserCode from HOSP_LookUp where RecordID = isnull(lt.HospitalID, 0)), ");
            commandStr.AppendLine("                (select ChartNumber from CPI_Record where RecordID = lt.PatientID) ");
            commandStr.AppendLine("            from VH_Record lt ");
            commandStr.AppendLine("                inner join VH_Visit v on lt.RecordID = v.RecordID ");
            commandStr.AppendLine("            where AppID = 400000 and isnull(IsDelete, 0) not in (1, 3) ");
            commandStr.AppendLine("                and [RegionPatientID] = @RegionPatientID ");
            commandStr.AppendLine("   end ");
            commandStr.AppendLine("end ");
            // Drops every record that has no CC_DiseaseRegister row, so the updates and the final
            // select work only on register entries.
            commandStr.AppendLine("delete from #visit ");
            commandStr.AppendLine("from  #visit z ");
            commandStr.AppendLine("    left join dbo.CC_DiseaseRegister r on z.RecordID = r.RecordID ");
            commandStr.AppendLine("where r.RecordID is null ");
            commandStr.AppendLine("Update #visit ");
            // A missing sequence number becomes 1; under SQL Server's default null concatenation a
            // missing diagnosis makes the whole expression null, so Problem becomes ''.
            commandStr.AppendLine("set SequenceNumber = isnull(DiseaseSequenceNum, 1), ");
            commandStr.AppendLine("    Problem = isnull(ltrim(rtrim(d.UserCode)) + '-' + d.UserDescription, '') ");
            commandStr.AppendLine("from  #visit z ");
            commandStr.AppendLine("    inner join dbo.CC_DiseaseRegister r on z.RecordID = r.RecordID ");
            commandStr.AppendLine("    left join ICD_Diagnosis10 d on r.DiagnosisCode = d.RecordID ");
            commandStr.AppendLine("Update #visit ");
            // Stores the visit's AdmitDate as text; it is turned into the display format only in
            // the final select.
            commandStr.AppendLine("set RegisterDate = isnull(AdmitDate, '') ");
            commandStr.AppendLine("from  #visit z ");
            commandStr.AppendLine("    inner join dbo.VH_Visit v on z.RecordID = v.RecordID ");
            commandStr.AppendLine("Update #visit ");
            // Uses only the professional with Occurrence 1; records without one keep a null
            // HCPNumber, which the select turns into ''.
            commandStr.AppendLine("set HCPNumber = isnull(p.UserCode + '-', '') + isnull(p.UserDescription, '') ");
            commandStr.AppendLine("from  #visit z ");
            commandStr.AppendLine("    inner join dbo.CC_HealthCareProfessional h on z.RecordID = h.RecordID and h.Occurrence = 1");
            commandStr.AppendLine("    inner join dbo.PRVDR_LookUp p on h.HCPNumber = p.RecordID ");
            commandStr.AppendLine("select ");
            commandStr.AppendLine("     RecordID, ");
            commandStr.AppendLine("     SequenceNumber, ");
            // The profile's format is applied here, so only the returned text changes and the
            // stored date stays as it was.
            commandStr.AppendLine($"     dbo.ConvertToDateString(RegisterDate, {dateFormat}) as RegisterDate, ");
            commandStr.AppendLine("     Problem, ");
            commandStr.AppendLine("     HCPNumber = isnull(HCPNumber, ''), ");
            commandStr.AppendLine("     ChartNumber, ");
            commandStr.AppendLine("     Institution = isnull(Institution, ''), ");
            commandStr.AppendLine("     HospitalLink = isnull(HospitalLink, ''), ");
            commandStr.AppendLine("     RegionalLink = isnull(RegionalLink, '') ");
            commandStr.AppendLine("from #visit ");
            // Entries are grouped by institution, then ordered newest first. The stored value is
            // read back as a date, not the formatted text, so the chosen format does not affect the order.
            commandStr.AppendLine("order by Institution, convert(datetime, #visit.RegisterDate) desc, SequenceNumber desc ");
            // Undoes the earlier nocount setting for the connection once the result set has been
            // produced.
            commandStr.AppendLine("set nocount off ");     
            cCommand command = new cCommand(eCommandType.TextStatement, commandStr.ToString(), "");
            // A null regional ID is sent as '', and the length of 50 matches the varchar(50)
            // variable it is copied into.
            command.Parameters.Include(new cParameter("@RegionalPatientID", DbType.String, 50, regionalPatientID ?? ""));
            return command;
        }
    }
}
