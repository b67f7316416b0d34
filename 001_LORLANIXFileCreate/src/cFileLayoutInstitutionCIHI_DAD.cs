/*
 * Serves as the layout for the DAD institution file. It carries no FileElements, writes no summary
 * text, and does no per-record work or post-record commands. Its only query selects the
 * INST_LookUp row whose RecordID equals the institution number. The single output line is
 * assembled by cFileInstitutionCIHI_DAD.Create.
 */
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
	/// <summary>
	/// CIHI DAD layout
	/// </summary>
	public class cFileLayoutInstitutionCIHI_DAD : cFileLayout
	{
		#region "properties"
		#endregion

		#region "declarations"
		#endregion

		#region "initializations"
		internal cFileLayoutInstitutionCIHI_DAD(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileLayoutType.DAD_CIHI_Institution, fileCreateType, coreController, module, fileSettings)
		{
			// No elements are set, since the institution line is built as a string by the file
			// class rather than converted from a record.
			FileElements = null;
		}
		#endregion

		#region "properties [public]"
		#endregion

		#region "methods [public]"
		#endregion

		#region "methods [private]"
		protected override void SetFileSummary()
		{
			PreFileSummary = "";
			PostFileSummary = "";
		}

		protected override System.Data.DataSet GetBatchRecordList()
		{
			return null;
		}

		protected override string GetBatchRecordListSQL()
		{
			StringBuilder sb = new StringBuilder();
			// The institution number goes through ParseLong before being concatenated, so at most
			// this one row matches.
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

		protected override System.Data.DataSet GetBatchFileContent()
		{
			return null;
		}

		protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
		{
		}

		protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
		{
		}

		/// <summary>
		/// Unlike the delete layout, no audit insert is returned.
		/// </summary>
		protected override LORLANIX.ClassInterfaces.ICommands BatchRecordCommands()
		{
			return null;
		}
		#endregion
	}
}
