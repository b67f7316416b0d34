/*
 * Looks up visit records for a patient, keeping only those present in CC_DiseaseRegister. Each
 * visit is shown with its formatted visit date as the code and a description built from care type,
 * sequence and diagnosis. Find and Count parse the element's System value as "chart;health card
 * number;province;…". They then run a T-SQL batch that fills a temp table through a chain of
 * fallbacks: first health card number, then patient record, then regional patient ID. Fill instead
 * loads one visit by RecordID. Interchange maps a chart number to the RecordID of the patient's
 * latest visit. Each query replaces the shared dataSet that the views wrap and Dispose releases.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpZENVAFENRegister : IFieldLookUp, IDisposable
    {
        private bool disposed;
        private CommandRunner commandRunner;
        private DataSet dataSet;
        /// <summary>
        /// Date-format argument from the profile, embedded in every ConvertToDateString call of the
        /// batch.
        /// </summary>
        private string dateFormat;

        public cFieldLookUpZENVAFENRegister(CommandRunner commandRunner, ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
        {
            this.commandRunner = commandRunner;
            this.dataSet = null;
            this.FieldDetail = fieldDetail;
            this.FieldLookUpLayout = fieldLookUpLayout;
            this.CountResultKey = "";
            this.dateFormat = cCommonMethods.GetSQLDateFormat(coreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
        }

        ~cFieldLookUpZENVAFENRegister() { Dispose(false); }

        public IFieldDetail FieldDetail { get; private set; }
        public IFieldLookUpLayout FieldLookUpLayout { get; private set; }
        public string CountResultKey { get; private set; }

        /// <summary>
        /// Unlike Find, the System value is read here as a numeric visit RecordID. The element is
        /// left unchanged when no row matches.
        /// </summary>
        public void Fill(IFieldElement fieldElement)
        {
            this.CountResultKey = "";

            DataRowView rowView = FilterLookUp_byKey(fieldElement, fieldElement[eFieldValueKey.System]);
            if (rowView != null)
            {
                // Values come from the located row view. UserCodeColumn holds the formatted visit
                // date produced by the batch.
                fieldElement[eFieldValueKey.Input] = rowView[FieldLookUpLayout.UserCodeColumn].ToString();
                fieldElement[eFieldValueKey.Entry] = rowView[FieldLookUpLayout.UserCodeColumn].ToString();
                fieldElement[eFieldValueKey.Validate] = rowView[FieldLookUpLayout.ValidateCodeColumn].ToString();
                fieldElement[eFieldValueKey.Description] = rowView[FieldLookUpLayout.UserDescriptionColumn].ToString();
                fieldElement[eFieldValueKey.ValidDesc] = rowView[FieldLookUpLayout.ValidateDescriptionColumn].ToString();
            }
        }

        public DataView Find(IFieldElement fieldElement, string criteria)
        {
            this.CountResultKey = "";
            return FindLookUp(fieldElement, criteria);
        }
        
        /// <summary>
        /// The chart number is bound as a 10-character string parameter. The query takes the single
        /// AppID 400000 record with the latest visit date and time, with "0" passed as the default
        /// result.
        /// </summary>
        public string Interchange(IFieldElement fieldElement, string criteria)
        {
            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, "select top 1 r.RecordID from VH_Record r join VH_Visit v on r.RecordID = v.RecordID join CPI_Record c on c.RecordID = r.PatientID where r.AppID = 400000 and c.ChartNumber = @ChartNumber order by v.VisitDate desc, v.VisitTime desc", "");
            cmd.Parameters.Include(new cParameter("@ChartNumber", DbType.String, 10, criteria));

            return this.commandRunner.ExecuteSingleOrDefault(cmd, "0");
        }
        
        public string ValidationValue(IFieldElement fieldElement, string criteria)
        {
            return "";
        }

        /// <summary>
        /// Returns -1 when no query ran, otherwise the row count. A single match stores its column
        /// 0, the RecordID, in CountResultKey.
        /// </summary>
        public int Count(IFieldElement fieldElement, string criteria)
        {
            DataView dataView = Find(fieldElement, criteria);

            if (dataView == null)
                return -1;

            if (dataView.Count == 1)
                CountResultKey = dataView[0][0].ToString();
                
            return dataView.Count;
        }

        public bool Check(IFieldElement fieldElement)
        {
            return true;
        }

        /// <summary>
        /// Key 0 selects search mode, so the batch is driven by the tokens in the element's System
        /// value.
        /// </summary>
        private DataView FindLookUp(IFieldElement fieldElement, string criteria)
        {
            string basicquery = BasicQuery(fieldElement, criteria, 0);
            if (string.IsNullOrEmpty(basicquery))
                return null;

            cCommand cmd = new cCommand(eCommandType.TextStatement, basicquery, "");
            this.dataSet = commandRunner.Execute(cmd);

            return dataSet == null ? null : FilterLookUp_byUserCode(fieldElement, criteria);
        }

        /// <summary>
        /// Non-numeric text and "0" are rejected. A value that passes but parses to key 0 makes
        /// BasicQuery return empty, since no element is supplied, so this method returns null.
        /// </summary>
        private DataRowView FilterLookUp_byKey(IFieldElement fieldElement, string criteria)
        {
            if (!cCommonMethods.IsNumber(criteria) || criteria == "0")
                return null;

            string basicquery = BasicQuery(criteria);
            if (string.IsNullOrEmpty(basicquery))
                return null;

            cCommand cmd = new cCommand(eCommandType.TextStatement, basicquery, "");

            this.dataSet = commandRunner.Execute(cmd);
            if (this.dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                return null;

            // DataView.Find needs the Sort column set and compares the criterion with the
            // RecordKeyColumn values.
            DataView dataView = new DataView(dataSet.Tables[0]) { Sort = FieldLookUpLayout.RecordKeyColumn };
            int rowIndex = dataView.Find(criteria);
            if (rowIndex < 0)
                return null;
            else
                return dataView[rowIndex];
        }

        /// <summary>
        /// This re-sorts ascending by UserCodeColumn, overriding the SQL's descending order.
        /// </summary>
        private DataView FilterLookUp_byUserCode(IFieldElement fieldElement, string criteria)
        {
            return new DataView(dataSet.Tables[0]) { Sort = FieldLookUpLayout.UserCodeColumn, RowFilter = string.Empty };
        }

        // ====== private part ============================================================

        private string BasicQuery(IFieldElement fieldElement, string criteria, long key)
        {
            // Defaults apply when a token is empty. For example, chart "0" leads to @ChartNumber 0
            // and an empty HCN skips the health card branch.
            string chart = "0";
            string hcn = "";
            string hcnprov = "";

            // Without a key, the element is the only source of search values.
            if (key == 0 && fieldElement == null)
                return "";

            if (key == 0)
            {
                // At least four tokens are required, yet only the first three are read.
                // "1234;5678;P;" gives chart 1234, HCN 5678 and province P, while "1234;5678"
                // returns an empty query.
                string[] ftaluetokens = fieldElement[eFieldValueKey.System].Split(';');
                if (ftaluetokens.Length < 4)
                    return "";
                if (!string.IsNullOrEmpty(ftaluetokens[0]))
                    chart = ftaluetokens[0];
                if (!string.IsNullOrEmpty(ftaluetokens[1]))
                    hcn = ftaluetokens[1];
                if (!string.IsNullOrEmpty(ftaluetokens[2]))
                    hcnprov = ftaluetokens[2] ;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(@"declare ");
            sb.AppendLine(@"    @RecordID as int, ");
            sb.AppendLine(@"    @ChartNumber as int, ");
            sb.AppendLine(@"    @HCN as varchar(12), ");
            sb.AppendLine(@"    @HCNProvince as varchar(12), ");
            sb.AppendLine(@"    @RegionID as int, ");
            sb.AppendLine(@"    @HospID as int, ");
            sb.AppendLine(@"    @RegionPatientID as varchar(50) ");

            // This suppresses the row-count messages of the inserts, updates and deletes that run
            // before the final select.
            sb.AppendLine(@"set nocount on ");
            sb.AppendLine($"set @RecordID = {key.ToString()} ");
            // The chart token is parsed to a number. Later it is compared with CPI_Record.RecordID
            // and VH_Record.PatientID, so it acts as a patient record ID.
            sb.AppendLine($"set @ChartNumber = {cCommonMethods.ParseLong(chart)} ");
            // Quotes are doubled because these values are embedded as string literals.
            sb.AppendLine($"set @HCN = '{hcn.Replace("'", "''")}' ");
            sb.AppendLine($"set @HCNProvince = '{hcnprov.Replace("'", "''")}' ");

            sb.AppendLine(@"declare @count int ");
            // The temp table collects candidate visits from whichever branch runs. CareType
            // temporarily holds the patient's chart number until the update below.
            sb.AppendLine(@"Create TABLE #visit( ");
            sb.AppendLine(@"    [RecordID][int], ");
            sb.AppendLine(@"    [AppID] int, ");
            sb.AppendLine(@"    [RegionalLink][varchar](250) COLLATE Latin1_General_CI_AS, ");
            sb.AppendLine(@"    [HospitalLink][varchar](250) COLLATE Latin1_General_CI_AS, ");
            sb.AppendLine(@"    UserCode[varchar](250) COLLATE Latin1_General_CI_AS, --VisitDate datetime, ");
            sb.AppendLine(@"    UserDescription[varchar](250) COLLATE Latin1_General_CI_AS, ");
            sb.AppendLine(@"    [CareType][varchar](250) COLLATE Latin1_General_CI_AS, ");
            sb.AppendLine(@"    Problem[varchar](250) COLLATE Latin1_General_CI_AS, ");
            sb.AppendLine(@") ");

            // Key mode loads the single AppID 400000 record with that RecordID, skipping IsDelete
            // values 1 and 3.
            sb.AppendLine(@"if @RecordID <> 0 ");
            sb.AppendLine(@"begin ");
            sb.AppendLine(@"    insert into #visit(RecordID, AppID, RegionalLink, HospitalLink, UserCode, UserDescription, Problem, CareType) ");
            sb.AppendLine(@"    select ");
            sb.AppendLine(@"        RecordID, AppID,  ");
            sb.AppendLine(@"        (select top 1 UserCode from REGN_LookUp where RecordID = isnull(lt.RegionID, 0)), ");
            sb.AppendLine(@"        (select top 1 UserCode from HOSP_LookUp where RecordID = isnull(lt.HospitalID, 0)), ");
            sb.AppendLine(@"        UserCode, ");
            sb.AppendLine(@"        UserDescription, ");
            sb.AppendLine(@"         '', ");
            sb.AppendLine(@"        CareType = (select ChartNumber from CPI_Record where RecordID = lt.PatientID) ");
            sb.AppendLine(@"    from VH_Record lt ");
            sb.AppendLine(@"    where RecordID = @RecordID ");
            sb.AppendLine(@"    and isnull(IsDelete, 0) not in (1, 3) and AppID = 400000 ");
            sb.AppendLine(@"end ");
            sb.AppendLine(@"else ");
            sb.AppendLine(@"begin ");
            // @count tracks rows inserted so far, so each later fallback runs only when the
            // earlier ones found nothing.
            sb.AppendLine(@"    set @count = 0 ");
            // An HCN of one character or less skips health card matching.
            sb.AppendLine(@"    if len(isnull(@HCN, '')) > 1 ");
            sb.AppendLine(@"    begin ");
            sb.AppendLine(@"        insert into #visit(RecordID, AppID, RegionalLink, HospitalLink, UserCode, UserDescription, Problem, CareType) ");
            sb.AppendLine(@"        select ");
            sb.AppendLine(@"            lt.RecordID, AppID, ");
            sb.AppendLine(@"            (select top 1 UserCode from REGN_LookUp where RecordID = isnull(lt.RegionID, 0)), ");
            sb.AppendLine(@"            (select top 1 UserCode from HOSP_LookUp where RecordID = isnull(lt.HospitalID, 0)), ");
            sb.AppendLine(@"            lt.UserCode, ");
            sb.AppendLine(@"            lt.UserDescription, ");
            sb.AppendLine(@"            '', ");
            sb.AppendLine(@"            CareType = (select ChartNumber from CPI_Record where RecordID = lt.PatientID) ");
            sb.AppendLine(@"        from VH_Record lt ");
            sb.AppendLine(@"            inner join VH_Demographic d on lt.RecordID = d.RecordID ");
            sb.AppendLine(@"            left  join LU_Lookups p on d.HCNProvince = p.RecordID ");
            sb.AppendLine(@"        where d.HealthCareNumber = @HCN ");
            sb.AppendLine(@"            and isnull(IsDelete, 0) not in (1, 3) and AppID = 400000 ");
            // The province passes when it matches, when none was given, or when the demographic
            // row has no province lookup row.
            sb.AppendLine(@"            and(p.ValidateCode = @HCNProvince or @HCNProvince = '' or p.RecordID is null) ");
            sb.AppendLine(@"        set @count = @@Rowcount ");
            sb.AppendLine(@"    end ");
            sb.AppendLine(@"    if @count = 0 ");
            sb.AppendLine(@"    begin ");
            // The patient's hospital and region feed the filters below, with missing values
            // becoming 0.
            sb.AppendLine(@"        select @HospID = isnull(HospitalID, 0), @RegionID = isnull(RegionID, 0) from CPI_Record where RecordID = @ChartNumber");

            sb.AppendLine(@"        insert into #visit(RecordID, AppID, RegionalLink, HospitalLink, UserCode, UserDescription, Problem, CareType) ");
            sb.AppendLine(@"        select ");
            sb.AppendLine(@"            RecordID, AppID, ");
            sb.AppendLine(@"            (select top 1 UserCode from REGN_LookUp where RecordID = isnull(lt.RegionID, 0)), ");
            sb.AppendLine(@"            (select top 1 UserCode from HOSP_LookUp where RecordID = isnull(lt.HospitalID, 0)), ");
            sb.AppendLine(@"            UserCode, ");
            sb.AppendLine(@"            UserDescription, ");
            sb.AppendLine(@"            '', ");
            sb.AppendLine(@"            CareType = (select ChartNumber from CPI_Record where RecordID = lt.PatientID) ");
            sb.AppendLine(@"        from VH_Record lt ");
            sb.AppendLine(@"        where PatientID = @ChartNumber ");
            // A visit is kept when it has no hospital, or when the patient's hospital is 0 (the
            // CASE gives 0 = 0), or when the two are equal. With @HospID 5 and a visit hospital of
            // 7, the visit is dropped.
            sb.AppendLine(@"        and (isnull(lt.HospitalID, 0) = 0 or @HospID = case @HospID when 0 then 0 else isnull(lt.HospitalID, 0) end) ");
            sb.AppendLine(@"        and (isnull(lt.RegionID, 0) = 0 or @RegionID = case @RegionID when 0 then 0 else isnull(lt.RegionID, 0) end) ");
            sb.AppendLine(@"        and isnull(IsDelete, 0) not in (1, 3) and AppID = 400000 ");
            sb.AppendLine(@"        set @count = @@Rowcount ");
            sb.AppendLine(@"    end ");
            // The last fallback matches every visit that carries the patient's non-empty
            // RegionPatientID.
            sb.AppendLine(@"    if @count = 0 ");
            sb.AppendLine(@"    begin ");
            sb.AppendLine(@"        set @RegionPatientID = (select RegionPatientID from CPI_Record where RecordID = @ChartNumber and isnull(RegionPatientID, '') <> '') ");
            sb.AppendLine(@"        if @@rowcount > 0 and isnull(@RegionPatientID, '') <> '' ");
            sb.AppendLine(@"            insert into #visit(RecordID, AppID, RegionalLink, HospitalLink, UserCode, UserDescription, Problem, CareType) ");
            sb.AppendLine(@"            select ");
            sb.AppendLine(@"                RecordID, AppID, ");
            sb.AppendLine(@"                (select top 1 UserCode from REGN_LookUp where RecordID = isnull(lt.RegionID, 0)), ");
            sb.AppendLine(@"                (select top 1 UserCode from HOSP_LookUp where RecordID = isnull(lt.HospitalID, 0)), ");
            sb.AppendLine(@"                UserCode, ");
            sb.AppendLine(@"                UserDescription, ");
            sb.AppendLine(@"                '', ");
            sb.AppendLine(@"                CareType = (select ChartNumber from CPI_Record where RecordID = lt.PatientID) ");
            sb.AppendLine(@"            from VH_Record lt ");
            sb.AppendLine(@"            where AppID = 400000 and isnull(IsDelete, 0) not in (1, 3) ");
            sb.AppendLine(@"                and[RegionPatientID] = @RegionPatientID ");
            sb.AppendLine(@"   end ");
            sb.AppendLine(@"end ");

            // Only interested in visits that were added to the disease register
            sb.AppendLine("delete from #visit ");
            // The left join plus null test removes every candidate without a register row,
            // whichever branch inserted it.
            sb.AppendLine("from  #visit z ");
            sb.AppendLine("    left join dbo.CC_DiseaseRegister r on z.RecordID = r.RecordID ");
            sb.AppendLine("where r.RecordID is null ");

            sb.AppendLine(@"Update #visit ");
            // For sequence null and chart 1234, CareType becomes "Seq:1 Chart#: 1234". Problem
            // becomes code-description, or empty when no diagnosis row joins.
            sb.AppendLine(@"set CareType = 'Seq:' + cast(isnull(DiseaseSequenceNum, 1) as varchar(20)) + ' Chart#: ' + CareType, ");
            sb.AppendLine(@"    Problem = isnull(ltrim(rtrim(d.UserCode)) + '-' + d.UserDescription, '') ");
            sb.AppendLine(@"from  #visit z ");
            sb.AppendLine(@"    inner join dbo.CC_DiseaseRegister r on z.RecordID = r.RecordID ");
            sb.AppendLine(@"    left join ICD_Diagnosis10 d on r.DiagnosisCode = d.RecordID ");

            // The columns match the morphology lookup's shape. UserCode and ValidateCode both
            // carry the formatted visit date, and ValidFrom/ValidTo are fixed constants. The inner
            // join drops candidates with no VH_Visit row.
            sb.AppendLine(@"select ");
            sb.AppendLine(@"     z.RecordID, ");
            sb.AppendLine(@"     RegionalLink = isnull(RegionalLink, ''), ");
            sb.AppendLine(@"     HospitalLink = isnull(HospitalLink, ''), ");
            sb.AppendLine($"     UserCode = dbo.ConvertToDateString(v.VisitDate, {dateFormat}), ");
            sb.AppendLine($"     ValidateCode = dbo.ConvertToDateString(v.VisitDate, {dateFormat}), ");
            // UserDescription and CareType are joined without a separator, then " Problem: " and
            // the diagnosis text follow.
            sb.AppendLine(@"     UserDescription = UserDescription + CareType + ' Problem: ' + Problem, ");
            sb.AppendLine($"     dbo.ConvertToDateString('1950/01/01', {dateFormat}) as ValidFrom, ");
            sb.AppendLine($"     dbo.ConvertToDateString('2099/03/31', {dateFormat}) as ValidTo, ");
            sb.AppendLine(@"     ValidateDescription = UserDescription, ");
            sb.AppendLine(@"     InterfaceOut = '', ");
            sb.AppendLine(@"     LookUpNote = Problem ");
            sb.AppendLine(@"from #visit z inner join VH_Visit v on z.RecordID = v.RecordID ");
            sb.AppendLine(@"order by AppID desc, UserCode desc ");
            sb.AppendLine(@"set nocount off ");

            return sb.ToString();
        }

        private string BasicQuery(string criteria)
        {
            return BasicQuery(null, "", cCommonMethods.ParseLong(criteria));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, it clears the detail references and disposes the DataSet. The flag
        /// is set on every path, so later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.FieldDetail = null;
                    this.FieldLookUpLayout = null;

                    if (this.dataSet != null)
                    {
                        this.dataSet.Dispose();
                        this.dataSet = null;
                    }
                }
            }

            this.disposed = true;
        }
    }
}
