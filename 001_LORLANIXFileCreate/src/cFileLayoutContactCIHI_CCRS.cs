/*
 * Layout for the CCRS contact file that contributes no data of its own. It has no file elements,
 * empty summaries, no record list, content or submit commands, and header and line hooks that do
 * nothing.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
	public class cFileLayoutContactCIHI_CCRS : cFileLayout
	{
		internal cFileLayoutContactCIHI_CCRS(LORLANIX.ClassInterfaces.eFileCreateType fileCreateType,
											 LORLANIX.ClassInterfaces.ICoreController coreController,
											 LORLANIX.ClassInterfaces.IModule module,
											 LORLANIX.ClassInterfaces.IFileSettings fileSettings)
			: base(eFileLayoutType.CCRS_CIHI_Facility,
				   fileCreateType,
				   coreController,
				   module,
				   fileSettings)
		{
			// No elements are defined; the owning file builds its contact record directly.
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
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Selects the institution's own row. The location is parsed to a number before it is
			// appended, so location 42 gives "... where RecordID = 42".
			sb.Append(" select RecordID from INST_LookUp with (nolock) where RecordID = ");
			sb.Append(cCommonMethods.ParseLong(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionSystem]));

			return sb.ToString();
		}

		protected override string GetBatchVerifyCountSQL()
		{
			// Verify and grouper counts have no SQL; both return empty text.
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
