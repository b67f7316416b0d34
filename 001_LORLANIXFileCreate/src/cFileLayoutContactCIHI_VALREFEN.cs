/*
 * Supplies the single layout that cFileContactCIHI_VALREFEN registers, and it produces no content
 * of its own. FileElements is null and the summaries are empty strings. The dataset and command
 * methods return null, and the header and line hooks have empty bodies. Its only real output is
 * GetBatchRecordListSQL, which selects the institution's own RecordID.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Data;
using System.Data.Common;
using System.Text;

namespace LORLANIX.FileCreate
{
    public class cFileLayoutContactCIHI_VALREFEN : cFileLayout
    {
        internal cFileLayoutContactCIHI_VALREFEN(eFileCreateType fileCreateType,
                                            ICoreController coreController,
                                            IModule module,
                                            IFileSettings fileSettings) :
            base(eFileLayoutType.VALREFEN_CIHI_Facility,
                 fileCreateType,
                 coreController,
                 module,
                 fileSettings)
        {
            FileElements = null;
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
            StringBuilder sb = new StringBuilder();
            // The with (nolock) hint reads without taking shared locks. The setting goes through
            // ParseLong before it is appended, so the query ends in a number; for example, "42"
            // gives "where RecordID = 42".
            sb.Append(" select RecordID from INST_LookUp with (nolock) where RecordID = ");
            sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));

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
        }

        protected override ICommands BatchRecordCommands()
        {
            return null;
        }
    }
}
