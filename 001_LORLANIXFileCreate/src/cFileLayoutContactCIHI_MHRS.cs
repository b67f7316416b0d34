/*
 * Supplies a layout that carries no data of its own for the facility contact file. It has no file
 * elements, empty summaries, null record lists, content and commands, and empty count queries. The
 * only query it builds selects the institution's RecordID from INST_LookUp.
 */
namespace LORLANIX.FileCreate
{
    using System.Data;
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    public class cFileLayoutContactCIHI_MHRS : cFileLayout
    {
        internal cFileLayoutContactCIHI_MHRS(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.MHRS_CIHI_Facility, fileCreateType, coreController, module, fileSettings)
        {
            // A null element list means this layout defines no fields.
            FileElements = null;
        }

        protected override void SetFileSummary()
        {
            PreFileSummary = "";
            PostFileSummary = "";
        }

        protected override DataSet GetBatchRecordList()
        {
            DataSet ret = null;
            return ret;
        }

        protected override string GetBatchRecordListSQL()
        {
            StringBuilder sql = new();
            // The nolock hint reads the row without taking shared locks.
            _ = sql.Append(" select RecordID from INST_LookUp with (nolock) where RecordID = ");
            // The setting passes through ParseLong, so only a number is appended;
            // InstitutionSystem "42" gives "where RecordID = 42".
            _ = sql.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            return sql.ToString();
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
        }

        protected override ICommands BatchRecordCommands()
        {
            return null;
        }
    }
}
