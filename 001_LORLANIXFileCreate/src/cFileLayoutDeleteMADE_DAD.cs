/*
 * Supplies the delete batch. The record list selects records whose IsDelete is 1 or 3 and whose
 * status holds IsFileCreate 2082, for one institution and discharge range. It uses the same
 * optional U071/U072 diagnosis restriction as the correction layout. No verify count, grouper
 * count, file content or follow-up commands are supplied. Instead, each listed record is loaded
 * into Module, marked, converted through the fixed-length delete elements and released before the
 * next one.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
    public class cFileLayoutDeleteMADE_DAD : cFileLayout
    {
        internal cFileLayoutDeleteMADE_DAD(eFileCreateType fileCreateType,
                                           ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.MADE_DAD_Delete, fileCreateType, coreController, module, fileSettings)
        {
            // Null for batch years before 2015, since cFileElementsDeleteMADE_DAD returns no
            // layout for them.
            FileElements = cFileElementsDeleteMADE_DAD.Execute(FileSettings[eFileSetting.BatchYear]);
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

            // Unlike the correction list there is no top 999 cap and no IsCorrect filter.
            builder.Append(" select v.RecordID ");
            builder.Append(" ,(case isnull(s.IsValid, 2063) when 2061 then 0 when 2062 then 4 else 3 end) as IsValid");
            builder.Append(" ,(case isnull(s.IsCustomValid, 2178) when 2176 then 0 when 2179 then 0 when 2177 then 4 else 3 end) as IsCustomValid");
            builder.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            builder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
            // Null and 0 are both excluded here, the reverse of the correction query, which keeps
            // only those.
            builder.Append(" and r.IsDelete in (1, 3) ");
            builder.Append(" and s.IsFileCreate = 2082 ");
            builder.Append(" and v.InstitutionNumber = ");
            builder.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            builder.Append(" and v.DischargeDate between ");
            builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            builder.Append(" and ");
            builder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

            // The subquery repeats the outer filters and matches on RecordID, so it only adds the
            // diagnosis code test.
            if (FileSettings[eFileSetting.CareType] == "A-C19")
            {
                builder.Append(" and exists (select er.RecordID ");
                builder.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                builder.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                builder.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                builder.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 10000 ");
                builder.Append(" and er.IsDelete in (1, 3) ");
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

            builder.Append(" order by v.VisitDate, c.ChartNumber ");

            return builder.ToString();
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
            // Returns null; lines come from the loaded record in CheckBatchRecordLine instead.
            return null;
        }

        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
        }

        /// <summary>
        /// Skipped entirely in verify-only mode, so no record is loaded.
        /// </summary>
        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
                return;

            // Loads the record into Module. A false result throws with the record ID in the
            // message instead of writing a partial line.
            bool recordComplete = cRecordFill.Execute(Module, recordID);
            if (!recordComplete) throw new WinRecsException(eWinRecsExceptionType.NO_RECORD, "Could not find record from batch list: " + recordID.ToString());

            cRecordEdit.Execute(Module);
            // Both values are set after cRecordEdit and before ConvertRecord, so the converted
            // line carries them. FK10009 feeds the one-character element at position 17.
            Module.Fields["FK12606"].FieldElements[1][eFieldValueKey.System] = "2"; // Edited
            Module.Fields["FK10009"].FieldElements[1][eFieldValueKey.Validate] = "D"; // Delete

            fileRecords.Include(FileElements.ConvertRecord(Module));
            // Purge and Close run after conversion, as the same Module is reused for each record.
            Module.Purge();
            Module.Close();
        }

        protected override ICommands BatchRecordCommands()
        {
            // No status, history or audit commands are supplied, unlike the correction layout.
            return null;
        }

        public override void PostCreate()
        {
        }
    }
}
