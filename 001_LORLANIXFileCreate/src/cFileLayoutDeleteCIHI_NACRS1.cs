/*
 * Builds the NACRS level 1 delete batch for ED visits. The record query picks deleted ED records
 * whose IsFileCreate is 4003, optionally narrowed by a diagnosis subquery for the B-E-O or B-C19
 * care types. Each record is then loaded into the shared Module, stamped with four field values,
 * converted by FileElements into one line and released. No stored procedure content, count queries
 * or post-batch commands are supplied, and PostCreate does nothing.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using static LORLANIX.ClassInterfaces.eFileSetting;

namespace LORLANIX.FileCreate
{
    public class cFileLayoutDeleteCIHI_NACRS1 : cFileLayout
    {
        internal cFileLayoutDeleteCIHI_NACRS1(eFileCreateType fileCreateType, ICoreController coreController,
            IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.NACRS1_CIHI_Delete, fileCreateType, coreController, module, fileSettings)
        {
            FileElements = cFileElementsDeleteCIHI_NACRS.Execute(FileSettings[BatchYear]);
        }

        protected override void SetFileSummary()
        {
            PreFileSummary = $"NACRS L1 (delete): total records in batch: {TotalRecordCount}";
            PostFileSummary = $"NACRS L1 (delete): final valid records in batch file: {TotalRecordCount}";
        }

        protected override DataSet GetBatchRecordList()
        {
            return null;
        }

        protected override string GetBatchRecordListSQL()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select r.RecordID ");
            // Differs from the NACRS Lite delete mapping: 3987 yields 4 rather than 0, and 4007
            // yields 4 rather than falling to 3; a null still becomes 3983 and yields 3.
            sb.Append(
                " ,(case isnull(s.IsValid, 3983) when 3981 then 0 when 3984 then 0 when 3985 then 0 when 3986 then 0 when 3982 then 4 when 3987 then 4 when 4007 then 4 else 3 end) as IsValid");
            // A null custom status becomes 3990 and yields 3; 3988 or 4010 yield 0 and 3989 yields
            // 4.
            sb.Append(
                " ,(case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) as IsCustomValid");
            sb.Append(
                " from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(
                " inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sb.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            // Only records whose delete flag is 1 or 3 qualify, with IsFileCreate exactly 4003.
            sb.Append(" and r.IsDelete in (1, 3) ");
            sb.Append(" and s.IsFileCreate = 4003 ");
            // Accepts a null IsLiteSubmit as well as 0 and 4552, unlike the Lite delete layout,
            // which requires 4551.
            sb.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            // Every care type is limited to ED visits; null care groups from the left join are
            // excluded.
            sb.Append(" and m.AmCareGroup = 'ED' ");
            sb.Append(" and v.InstitutionNumber = ");
            sb.Append(FileSettings[eFileSetting.InstitutionSystem].ParseInteger());
            sb.Append(" and v.AdmitDate between ");
            // Dates pass through FormatVarchar and between keeps both end dates.
            sb.Append(FileSettings[DateFrom].FormatVarchar());
            sb.Append(" and ");
            sb.Append(FileSettings[DateTo].FormatVarchar());

            // Only B-E-O and B-C19 add conditions; any other CareType leaves just the ED filter.
            if (FileSettings[CareType] == "B-E-O")
            {
                // The subquery repeats the outer delete, status, ED, institution and date filters
                // and is tied to the current record by the RecordID match appended last; it
                // requires a diagnosis whose code starts with one of the six listed four-character
                // codes.
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(
                    " from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(
                    " left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                sb.Append(" and er.IsDelete in (1, 3) ");
                sb.Append(" and es.IsFileCreate = 4003 ");
                sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sb.Append(" and em.AmCareGroup = 'ED' ");
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(FileSettings[eFileSetting.InstitutionSystem].ParseInteger());
                sb.Append(" and ev.AdmitDate between ");
                sb.Append(FileSettings[DateFrom].FormatVarchar());
                sb.Append(" and ");
                sb.Append(FileSettings[DateTo].FormatVarchar());
                sb.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");

                // With BatchYear 2019, diagnoses carrying prefix 'Q' are skipped and null prefixes
                // kept; from 2020 on, the prefix is not checked.
                if (FileSettings[BatchYear].ParseInteger() < 2020)
                {
                    sb.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
                }

                sb.Append(" and r.RecordID = er.RecordID) ");
            }
            else if (FileSettings[CareType] == "B-C19")
            {
                // Repeats the ED filter already added above, then requires one of the two listed
                // diagnosis codes, with no prefix check.
                sb.Append(" and m.AmCareGroup = 'ED' ");
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(
                    " from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(
                    " left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                sb.Append(" and er.IsDelete in (1, 3) ");
                sb.Append(" and es.IsFileCreate = 4003 ");
                sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sb.Append(" and em.AmCareGroup = 'ED' ");
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(FileSettings[eFileSetting.InstitutionSystem].ParseInteger());
                sb.Append(" and ev.AdmitDate between ");
                sb.Append(FileSettings[DateFrom].FormatVarchar());
                sb.Append(" and ");
                sb.Append(FileSettings[DateTo].FormatVarchar());
                sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sb.Append(" and r.RecordID = er.RecordID) ");
            }

            // Rows come back ordered by visit date, then chart number.
            sb.Append(" order by v.VisitDate, c.ChartNumber ");

            return sb.ToString();
        }

        protected override string GetBatchVerifyCountSQL()
        {
            return "";
        }

        protected override string GetBatchGrouperCountSQL()
        {
            return "";
        }

        protected override DataSet GetBatchFileContent()
        {
            return null;
        }

        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
        }

        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            // A true BatchVerifyOnly setting skips loading and writing entirely.
            if (FileSettings[eFileSetting.BatchVerifyOnly].ParseBoolean()) return;

            // A record that cRecordFill cannot load raises NO_RECORD with its ID instead of being
            // skipped.
            if (!cRecordFill.Execute(Module, recordID))
                throw new WinRecsException(eWinRecsExceptionType.NO_RECORD,
                    "Could not find record from batch list: " + recordID);

            cRecordEdit.Execute(Module);

            // Same stamping as the Lite delete layout except FK30508, which is "1" here; FK30018
            // gets today's local date as yyyy/MM/dd.
            Module.Fields["FK32306"].FieldElements[1][eFieldValueKey.System] = "2";
            Module.Fields["FK30508"].FieldElements[1][eFieldValueKey.System] = "1";
            Module.Fields["FK30009"].FieldElements[1][eFieldValueKey.System] = "2";
            Module.Fields["FK30018"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("yyyy/MM/dd");

            // Conversion must follow the field changes so the line carries the stamped values.
            fileRecords.Include(FileElements.ConvertRecord(Module));

            // Module is purged and closed after every record, before the next row refills it.
            Module.Purge();
            Module.Close();
        }

        protected override ICommands BatchRecordCommands()
        {
            return null;
        }

        public override void PostCreate()
        {
        }
    }
}
