/*
 * Produces the correction batch file for NACRS level-3 records. It builds SQL that selects, counts
 * and grouper-counts the records awaiting correction for one institution, admit-date range and
 * care type, all filtered from FileSettings. A year-specific stored procedure returns each
 * record's field columns, and CheckBatchRecordLine joins those columns into one output line per
 * record. BatchRecordCommands then supplies five SQL commands that update status, abstract and
 * assessment rows and write history and audit rows. The commands find their records through
 * W3_FileCreateRecordList under layout 140 instead of repeating the selection.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// Every SQL text here reads its filters from FileSettings when it is built, so a setting
    /// changed between calls changes the next query.
    /// </summary>
    public class cFileLayoutCorrectCIHI_NACRS3 : cFileLayout
    {
        private string InstitutionLevelCode { get; set; }

        /// <summary>
        /// The base constructor runs before this body, so FileSettings is already available when
        /// the body reads the batch year.
        /// </summary>
        internal cFileLayoutCorrectCIHI_NACRS3(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) 
            : base(eFileLayoutType.NACRS3_CIHI_Correct, fileCreateType, coreController, module, fileSettings)
        {
            // The element definitions come from the batch year, so this layout can carry a
            // different field set for different years.
            FileElements = cFileElementsCIHI_NACRS3.Execute(FileSettings[eFileSetting.BatchYear]);
        }

        protected override void SetFileSummary()
        {
            // Both messages are interpolated at this call, so they hold the counts as they stand
            // now; later changes to TotalRecordCount or VerifyRecordCount are not reflected in
            // them.
            PreFileSummary = $"NACRS L3 (correction): total records in batch: {TotalRecordCount}";
            PostFileSummary = $"NACRS L3 (correction): final valid records in batch file: {VerifyRecordCount}";
        }

        protected override DataSet GetBatchRecordList()
        {
            return null;
        }

        /// <summary>
        /// Builds the record-selection SQL for the batch; the verify and grouper count queries
        /// below repeat its joins and filters, so a filter change here needs the same change there.
        /// </summary>
        protected override string GetBatchRecordListSQL()
        {
            StringBuilder sb = new StringBuilder();
            // Returns one row per qualifying record, with two status columns reduced to small
            // numbers.
            sb.Append(" select r.RecordID ");

            // A null IsValid becomes 3983, which falls to the else branch. So null gives 3, 3981
            // gives 0, 3982 or 3985 give 4, and any other value gives 3.
            sb.Append(" ,(case isnull(s.IsValid, 3983) when 3981 then 0 when 3982 then 4 when 3985 then 4 else 3 end) as IsValid");
            // Same scheme for IsCustomValid: null becomes 3990 and so 3; 3988 or 4010 give 0; 3989
            // gives 4; anything else gives 3.
            sb.Append(" ,(case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) as IsCustomValid");

            // The inner joins drop any record that lacks a status row, a visit row or a patient
            // row in CPI_Record. The patient join also supplies the chart number used in the
            // ordering.
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // A left join lets a visit with no MIS code reach the where clause. Every care-type
            // filter below tests m.AmCareGroup, though, and a null group fails both = and not in,
            // so such visits survive only when no care-type filter is added.
            sb.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            
            //where
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            // Null flags count as not deleted, as with IsProfile just above.
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            // Only status 4012 qualifies. CommandStatus sets listed records to 4016, which takes
            // them out of this filter on any later run.
            sb.Append(" and s.IsCorrect = 4012 ");            
            sb.Append(" and s.IsFileCreate = 4002 ");
            // Null IsLiteSubmit passes, as do 0 and 4552; any other value excludes the record.
            sb.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");

            //institution
            sb.Append(" and v.InstitutionNumber = ");
            // The institution setting is parsed to an integer and written into the SQL text as a
            // literal, not sent as a parameter.
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));

            // Date
            sb.Append(" and v.AdmitDate between ");
            // BETWEEN includes both ends, so visits admitted on either bound are selected.
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

            // care type
            if (FileSettings[eFileSetting.CareType] == "B-C")
            {
                // The care types map to MIS care groups: B-C keeps groups other than ED and DS,
                // B-D keeps DS, and B-E keeps ED. B-E-O and B-C19 keep ED and add a diagnosis
                // test. A CareType matching none of the five adds no care-group filter at all.
                sb.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-D")
            {
                sb.Append(" and m.AmCareGroup = 'DS' ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-E")
            {
                sb.Append(" and m.AmCareGroup = 'ED' ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-E-O")
            {
                // B-E-O: an ED visit qualifies only if the subquery below finds, for the same
                // record, a diagnosis whose ICD validate code starts with one of the listed
                // four-character codes.
                sb.Append(" and m.AmCareGroup = 'ED' ");
                // The subquery repeats the outer deletion, status, institution, date and
                // care-group filters on its own aliases. The closing r.RecordID = er.RecordID ties
                // it to the outer row.
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                // These left joins act as inner joins once the where clause tests
                // icd.ValidateCode, because a null code matches none of the listed values.
                sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sb.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                //where
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 4012 ");                
                sb.Append(" and es.IsFileCreate = 4002 ");
                sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                
                sb.Append(" and em.AmCareGroup = 'ED' ");
                //institution
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
                //Date
                sb.Append(" and ev.AdmitDate between ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                sb.Append(" and ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                //34508
                sb.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                // Batch years before 2020 also stop a diagnosis from counting when its prefix
                // lookup code is Q; a diagnosis with no prefix still counts. From 2020 on, the
                // prefix is not checked.
                if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2020)
                {
                    sb.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
                }
                
                // Closes the exists subquery. Without this correlation, one matching record
                // anywhere in the range would admit every outer ED row.
                sb.Append(" and r.RecordID = er.RecordID) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-C19")
            {
                // B-C19 has the same shape as B-E-O, but it matches codes starting U071 or U072
                // and has no prefix join or year-dependent clause.
                sb.Append(" and m.AmCareGroup = 'ED' ");
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                //where
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 4012 ");                
                sb.Append(" and es.IsFileCreate = 4002 ");
                sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");

                sb.Append(" and em.AmCareGroup = 'ED' ");
                //institution
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
                //Date
                sb.Append(" and ev.AdmitDate between ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                sb.Append(" and ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                //35553
                sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sb.Append(" and r.RecordID = er.RecordID) ");
            }

            // Visit date sets the record order, and chart number breaks ties between visits on the
            // same date.
            sb.Append(" order by v.VisitDate, c.ChartNumber ");

            return sb.ToString();
        }

        protected override string GetBatchVerifyCountSQL()
        {
            // When AllowErrorFile is exactly "1", no verify query is built and an empty string is
            // returned in place of SQL. Any other value, including "true", builds the count.
            if (FileSettings[eFileSetting.AllowErrorFile] == "1")
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();
            // Counts the same record set as GetBatchRecordListSQL, keeping its joins and filters
            // line for line, and then removes records by IsValid at the end.
            sb.Append(" select count(v.RecordID) ");

            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sb.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");

            //where
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sb.Append(" and s.IsCorrect = 4012 ");            
            sb.Append(" and s.IsFileCreate = 4002 ");
            sb.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");

            //institution
            sb.Append(" and v.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));

            // Date
            sb.Append(" and v.AdmitDate between ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

            // care type
            if (FileSettings[eFileSetting.CareType] == "B-C")
            {
                sb.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-D")
            {
                sb.Append(" and m.AmCareGroup = 'DS' ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-E")
            {
                sb.Append(" and m.AmCareGroup = 'ED' ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-E-O")
            {
                // Same diagnosis test as the B-E-O branch of the list query, so the count covers
                // the same selection.
                sb.Append(" and m.AmCareGroup = 'ED' ");
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sb.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                //where
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 4012 ");
                sb.Append(" and es.IsFileCreate = 4002 ");
                sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sb.Append(" and em.AmCareGroup = 'ED' ");
                //institution
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
                //Date
                sb.Append(" and ev.AdmitDate between ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                sb.Append(" and ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                //34508
                sb.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2020)
                {
                    sb.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
                }
                
                sb.Append(" and r.RecordID = er.RecordID) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-C19")
            {
                // Same U071/U072 test as the B-C19 branch of the list query.
                sb.Append(" and m.AmCareGroup = 'ED' ");
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                //where
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 4012 ");
                sb.Append(" and es.IsFileCreate = 4002 ");
                sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sb.Append(" and em.AmCareGroup = 'ED' ");
                //institution
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
                //Date
                sb.Append(" and ev.AdmitDate between ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                sb.Append(" and ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                //35553
                sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sb.Append(" and r.RecordID = er.RecordID) ");
            }

            // Null IsValid is kept, while 3981 and 3985 are removed. Under the list query's
            // mapping, that removes records shown as 0 and records shown as 4 from 3985, but keeps
            // 3982, which is also shown as 4.
            sb.Append(" and (s.IsValid is null or s.IsValid not in (3981, 3985)) ");
            
            return sb.ToString();
        }

        /// <summary>
        /// Builds the SQL that counts CACS grouper rows for the selected records.
        /// </summary>
        protected override string GetBatchGrouperCountSQL()
        {
            // If the profile's key has no CACS grouper permission, no query is built and an empty
            // string is returned.
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.CACS_Grouper == eCDKeyPermission.NONE)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();
            // Counts grouper rows rather than records: the inner join to NACRS_GrouperCACS drops
            // records with no grouper row, and only rows with Occurrence 1 for the batch year are
            // counted.
            sb.Append(" select count(g.RecordID) ");

            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sb.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            sb.Append(" inner join NACRS_GrouperCACS g with (nolock) on r.RecordID = g.RecordID ");

            //where
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 and Occurrence = 1 and GrouperYear = ");
            // GrouperYear is compared with the parsed batch year, so the count depends on the year
            // setting as well as the date range.
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            // From here the filters match GetBatchRecordListSQL, so only records the list query
            // selects can contribute rows.
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sb.Append(" and s.IsCorrect = 4012 ");            
            sb.Append(" and s.IsFileCreate = 4002 ");
            sb.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");

            //institution
            sb.Append(" and v.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));

            // Date
            sb.Append(" and v.AdmitDate between ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

            // care type
            if (FileSettings[eFileSetting.CareType] == "B-C")
            {
                sb.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-D")
            {
                sb.Append(" and m.AmCareGroup = 'DS' ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-E")
            {
                sb.Append(" and m.AmCareGroup = 'ED' ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-E-O")
            {
                sb.Append(" and m.AmCareGroup = 'ED' ");
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sb.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                //where
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 4012 ");
                sb.Append(" and es.IsFileCreate = 4002 ");
                sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sb.Append(" and em.AmCareGroup = 'ED' ");
                //institution
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
                //Date
                sb.Append(" and ev.AdmitDate between ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                sb.Append(" and ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                //34508
                sb.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2020)
                {
                    sb.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
                }
                
                sb.Append(" and r.RecordID = er.RecordID) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-C19")
            {
                sb.Append(" and m.AmCareGroup = 'ED' ");
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                //where
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 4012 ");
                sb.Append(" and es.IsFileCreate = 4002 ");
                sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sb.Append(" and em.AmCareGroup = 'ED' ");
                //institution
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
                //Date
                sb.Append(" and ev.AdmitDate between ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                sb.Append(" and ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                //35553
                sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sb.Append(" and r.RecordID = er.RecordID) ");
            }

            // Unlike the verify count, this query applies no IsValid filter.
            return sb.ToString();
        }

        /// <summary>
        /// Runs the year-specific stored procedure that returns the field content for every record
        /// in the batch.
        /// </summary>
        protected override DataSet GetBatchFileContent()
        {
            // The procedure receives the coder flag as 0 or 1, taken from the current user.
            string lorlanixCoder = "0";
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                lorlanixCoder = "1";
            }

            // The procedure name is resolved from a base name and the batch year, so each year can
            // use its own procedure.
            string procedureName = cGetStoredProcedureNameNACRS.Execute("FC_NACRS3_Correct", FileSettings[eFileSetting.BatchYear]);

            ICommand command = CreateCommand(eCommandType.StoredProcedure, procedureName, 60);

            // Province is the first character of the institution display value; for example, a
            // display of A123 sends A. The other settings go as strings sized 4, 2, 10, 10 and 10,
            // while institution and the coder flag go as Int32.
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, lorlanixCoder));

            // The returned rows must carry every element column that CheckBatchRecordLine reads,
            // because indexing a DataRow by a missing column name throws.
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Adds nothing to fileRecords, so this layout contributes no header line.
        /// </summary>
        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
            
        }

        /// <summary>
        /// Builds one output line for a record by joining its element columns in the fixed order
        /// below, with no separator. That order sets each field's position in the line.
        /// </summary>
        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            //Exit overload - Do not include the required Elements
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly])) { return; }

            // When BatchVerifyOnly parses true, the method has already returned and verify-only
            // runs add no lines. A null column converts to an empty string, which shortens the
            // line instead of failing.
            var mergedText = new StringBuilder();
            mergedText.Append(content["ControlElements"].ToString());
            mergedText.Append(content["DemographicElements"].ToString());
            mergedText.Append(content["AdmissionElements"].ToString());
            mergedText.Append(content["DischargeElements"].ToString());
            mergedText.Append(content["ProviderElements"].ToString());
            mergedText.Append(content["DiagnosisElements"].ToString());
            mergedText.Append(content["InterventionElements"].ToString());
            mergedText.Append(content["IntervAnaestElements"].ToString());
            mergedText.Append(content["BloodElements"].ToString());
            mergedText.Append(content["ReproductiveElements"].ToString());
            mergedText.Append(content["MISElements"].ToString());
            mergedText.Append(content["IntervDateElements"].ToString());
            mergedText.Append(content["DischargeElements2"].ToString());
            mergedText.Append(content["ClusterElements"].ToString());
            mergedText.Append(content["ClinicalElements"].ToString());
            mergedText.Append(content["ProjectElements"].ToString());
            mergedText.Append(content["MentalElements"].ToString());
            mergedText.Append(content["EDElements"].ToString());
            mergedText.Append(content["BloodElements2"].ToString());

            // Batch years 2022 and later append two more column groups at the end. A 2021 batch
            // yields 19 groups per line and a 2022 batch yields 21.
            if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
            {
                mergedText.Append(content["EDVSElements"].ToString());
                mergedText.Append(content["Fiscal2022Elements"].ToString());
            }

            // Each call adds exactly one line to fileRecords.
            fileRecords.Include(mergedText.ToString());
        }

        protected override ICommands BatchRecordCommands()
        {
            // Returns five commands in a fixed order: status, abstract numbers, submission level,
            // history and audit. The first four act on the W3_FileCreateRecordList rows for layout
            // 140 and this institution, year and period. The audit command writes one row no
            // matter how many records were listed.
            ICommands commands = new cCommands();

            ////status
            commands.Include(CommandStatus());
            ////abstract number
            commands.Include(CommandAbstract());
            ////Submission level
            commands.Include(CommandAssessment());
            ////History
            commands.Include(CommandFileCreateHistory());
            ////Audit File
            commands.Include(CommandFileCreateAudit());

            return commands;
        }

        /// <summary>
        /// Builds the status update for every record listed under this layout, institution, year
        /// and period.
        /// </summary>
        private ICommand CommandStatus()
        {
            StringBuilder sb = new StringBuilder();
            // Moves listed records to 4016 and stamps the file date. Style 111 yields a yyyy/mm/dd
            // string, which fits varchar(10) exactly.
            sb.Append(" update s set s.IsCorrect = 4016, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            // The update does not test the current IsCorrect value, so every status row whose
            // record is in the matching list rows is changed.
            sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");

            //where
            sb.Append(" where l.LayoutType = 140 and l.InstitutionNumber = ");
            // List rows match on layout 140 plus the institution, batch year and batch period
            // settings; records listed under another period are left alone.
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and l.BatchYear = ");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sb.Append(" and l.BatchPeriod = ");
            // The period is written as a formatted string, while institution and year are written
            // as parsed integers.
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        /// <summary>
        /// Builds the update that copies batch values from the list rows onto the matching
        /// NACRS_Abstract rows.
        /// </summary>
        private ICommand CommandAbstract()
        {
            StringBuilder sb = new StringBuilder();
            // The year, period and abstract number come from each record's own list row. The
            // period value is taken from BatchPeriodID, while the filter below tests BatchPeriod.
            sb.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.AbstractNumber = l.AbstractNumber ");
            sb.Append(" from NACRS_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");

            //where
            sb.Append(" where l.LayoutType = 140 and l.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and l.BatchYear = ");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sb.Append(" and l.BatchPeriod = ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        /// <summary>
        /// Builds the update that sets the submission level on the assessment rows of listed
        /// records.
        /// </summary>
        private ICommand CommandAssessment()
        {
            StringBuilder sb = new StringBuilder();
            // Every listed record's assessment row gets the same fixed code; records with no
            // assessment row are not touched.
            sb.Append(" update a set a.SubmissionLevelCode = 3473 ");
            sb.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 140 and l.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and l.BatchYear = ");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sb.Append(" and l.BatchPeriod = ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        /// <summary>
        /// Builds an insert that adds one VH_FileCreateHistory row of type 140 for each matching
        /// list row.
        /// </summary>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // Style 14 yields hh:mi:ss:mmm and varchar(5) keeps only hh:mi, so 14:05:33:120 is
            // stored as 14:05.
            sb.Append(" select [RecordID], 140, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");            
            // The current user's ID is written into the SQL text as a literal, so every inserted
            // row gets the same user.
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(" from W3_FileCreateRecordList where LayoutType = 140 and InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and BatchYear = ");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sb.Append(" and BatchPeriod = ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        /// <summary>
        /// Builds the insert for a single AUD_FileCreate row describing this file run.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sb = new StringBuilder();
            // Every value is written into the SQL text as a literal, in the same order as the
            // column list.
            sb.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) " +
                    "values(");

            sb.Append("'");
            // A new GUID on each call keeps AuditID distinct between runs; it is wrapped in quotes
            // as a string literal.
            sb.Append(Guid.NewGuid());
            sb.Append("',");

            // AppType 30000 matches the selection queries' filter, and the file type that follows
            // is 140, the same layout number used by the other commands.
            sb.Append(30000);
            sb.Append(",");

            //FileType
            sb.Append(140); //NACRS3
            sb.Append(",");

            //CareType //blank
            sb.Append("'',");

            //ReSet
            sb.Append("0,");

            //InstSystem
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            // InstSystem takes the parsed integer setting, while InstNumber takes the display
            // value as a formatted string.
            sb.Append(",");

            //InstNumber
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
            sb.Append(",");

            //BatchYear
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sb.Append(",");

            //BatchPeriod
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            sb.Append(",");

            //DateFrom
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sb.Append(",");

            //DateTo
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            sb.Append(",");

            //FileName
            sb.Append($"{cCommonMethods.Left(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.FileName]), 250)}");
            sb.Append(",");

            //CreateDate - server date
            sb.Append(" getdate(), ");

            //CoderNumber
            sb.Append(CoreController.CoreControlDetail.User.UserID);

            // Closes the values list. CreateDate uses the server's full getdate() value rather
            // than the formatted date strings of the status and history commands, and CoderNumber
            // takes the user ID.
            sb.Append(")");

            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }
    }
}
