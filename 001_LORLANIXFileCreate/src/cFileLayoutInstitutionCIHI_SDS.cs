/*
 * Serves as the layout behind the institution file. It holds no elements and produces no lines
 * itself, and its record query selects only the institution's own INST_LookUp row. The line itself
 * is assembled in cFileInstitutionCIHI_SDS.Create.
 */
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	public class cFileLayoutInstitutionCIHI_SDS : cFileLayout
	{
		#region "Constructors"
		internal cFileLayoutInstitutionCIHI_SDS(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings)
				: base(eFileLayoutType.SDS_CIHI_Institution, fileCreateType, coreController, module, fileSettings)
		{
			FileElements = null;  // this layout needs creating by code, no file layouts / fields / editing

		}
		#endregion

		#region "protected Methods"
		protected override void SetFileSummary()
		{
			PreFileSummary = "";
			PostFileSummary = "";
		}

		/// <summary>
		/// Every data hook in this layout returns null or an empty string, so the base class gets
		/// no record list, counts, content or commands from it.
		/// </summary>
		protected override DataSet GetBatchRecordList()
		{
			return null;
		}

		protected override string GetBatchRecordListSQL()
		{
			StringBuilder sqlStatement = new StringBuilder();
			// The key comes from the InstitutionSystem setting, the same value
			// cFileInstitutionCIHI_SDS uses for its element lookups.
			sqlStatement.Append(" select RecordID from INST_LookUp with (nolock) where RecordID = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));

			return sqlStatement.ToString();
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
			// done in create ...
		}

		protected override ICommands BatchRecordCommands()
		{
			return null;
		}
		#endregion
	}
}
