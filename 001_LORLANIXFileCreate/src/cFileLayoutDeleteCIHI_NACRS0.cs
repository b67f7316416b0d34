/*
 * Builds the NACRS Lite delete batch: the record query selects deleted records with IsLiteSubmit
 * 4551 in the CL, OT and DI care groups, and each one is loaded into the shared Module, stamped
 * with four field values, converted to a file line by FileElements and then released. No stored
 * procedure content, count queries or post-batch commands are supplied, and PostCreate does
 * nothing.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using static LORLANIX.ClassInterfaces.eFileSetting;

namespace LORLANIX.FileCreate
{
    public class cFileLayoutDeleteCIHI_NACRS0 : cFileLayout
    {
        internal cFileLayoutDeleteCIHI_NACRS0(eFileCreateType fileCreateType, ICoreController coreController,
            IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.NACRS0_CIHI_Delete, fileCreateType, coreController, module, fileSettings)
        {
            FileElements = cFileElementsDeleteCIHI_NACRS.Execute(FileSettings[BatchYear]);
        }

        protected override void SetFileSummary()
        {
            PreFileSummary = $"NACRS Lite (delete): total records in batch: {TotalRecordCount}";
            PostFileSummary = $"NACRS Lite (delete): final valid records in batch file: {TotalRecordCount}";
        }

        protected override DataSet GetBatchRecordList()
        {
            return null;
        }

        protected override string GetBatchRecordListSQL()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select r.RecordID ");
            sb.Append(
                " ,(case isnull(s.IsValid, 3983) when 3981 then 0 when 3984 then 0 when 3985 then 0 when 3986 then 0 when 3982 then 4 when 3987 then 0 else 3 end) as IsValid");
            sb.Append(
                " ,(case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) as IsCustomValid");
            sb.Append(
                " from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sb.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            // Unlike the correction layout, only records whose delete flag is 1 or 3 qualify.
            sb.Append(" and r.IsDelete in (1, 3) ");
            sb.Append(" and s.IsFileCreate = 4002 ");
            // IsLiteSubmit must equal 4551 exactly, so a null value excludes the record.
            sb.Append(" and s.IsLiteSubmit = 4551 ");
            // Records with no MIS lookup row drop out, since in is not true for a null
            // AmCareGroup.
            sb.Append(" and m.AmCareGroup in ('CL', 'OT', 'DI') ");
            sb.Append(" and v.InstitutionNumber = ");
            sb.Append(FileSettings[eFileSetting.InstitutionSystem].ParseInteger());
            sb.Append(" and v.AdmitDate between ");
            sb.Append(FileSettings[DateFrom].FormatVarchar());
            sb.Append(" and ");
            sb.Append(FileSettings[DateTo].FormatVarchar());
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
            if (FileSettings[eFileSetting.BatchVerifyOnly].ParseBoolean()) return;

            // Loads the record into Module; a false result throws NO_RECORD carrying the record
            // ID, so no line is added for it.
            if (!cRecordFill.Execute(Module, recordID))
                throw new WinRecsException(eWinRecsExceptionType.NO_RECORD,
                    "Could not find record from batch list: " + recordID);

            // The record is opened for editing before any field is set.
            cRecordEdit.Execute(Module);

            // Values go into element 1 under the System key; FK30508 gets "0" here where the L1
            // delete layout uses "1", and FK30018 gets today's local date as yyyy/MM/dd.
            Module.Fields["FK32306"].FieldElements[1][eFieldValueKey.System] = "2";
            Module.Fields["FK30508"].FieldElements[1][eFieldValueKey.System] = "0";
            Module.Fields["FK30009"].FieldElements[1][eFieldValueKey.System] = "2";
            Module.Fields["FK30018"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("yyyy/MM/dd");

            // Conversion reads the module after the field changes, so it must follow them.
            fileRecords.Include(FileElements.ConvertRecord(Module));

            // The shared Module is purged and closed after each record, before the next one is
            // filled.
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
