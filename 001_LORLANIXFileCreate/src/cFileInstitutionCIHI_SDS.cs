/*
 * Produces the single-line institution file for a submission. Its record is not converted from
 * module fields. Instead, Create calls GetInstitutionRecordValues, which reads institution
 * elements by name and assembles a fixed-width line, and then hands this object to
 * cCreateFile.Execute. Only after that write succeeds does UpdateFileSettings record the
 * "SDS_FI_<year>" flag and the sequence number, and the delete file checks that flag before it
 * will run.
 */
using System;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	public class cFileInstitutionCIHI_SDS : cFile
	{
		#region "Constructors"
		internal cFileInstitutionCIHI_SDS(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.SDS_CIHI_Institution, coreController, module, fileSettings)
		{
			// This is set before the file name is built, because cFileNameInstitutionCIHI_SDS
			// appends the SequenceNumber setting.
			FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);

			CanCreateCloseFile = false;

			FolderName = ProfileFolder + "\\SDS\\Submit";
			FileName = cFileNameInstitutionCIHI_SDS.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
		}
		#endregion

		#region "Protected Methods"
		/// <summary>
		/// The attached layout has no elements and its CheckBatchRecordLine does nothing, but its
		/// events are still wired to this file's progress handlers.
		/// </summary>
		protected override IFileLayouts InitializeBatchFileLayouts()
		{
			cFileLayouts fileLayouts = new cFileLayouts();

			IFileLayout fileLayoutInstitution = new cFileLayoutInstitutionCIHI_SDS(FileCreateType, CoreController, Module, FileSettings);
			fileLayoutInstitution.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
			fileLayoutInstitution.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
			fileLayoutInstitution.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);
			((IFileLayouts)fileLayouts).Include(fileLayoutInstitution);

			return fileLayouts;
		}

		protected override void PreProcessFileHeader()
		{
			// institution file has no header ...
		}
		
		protected override int GetTotalBatchRecordCount()
		{
			return 0;
		}
		
		/// <summary>
		/// Two delete-then-save pairs. The first marks the batch year's institution file as done
		/// with "1", which cFileDeleteCIHI_SDS.CheckFacilityFile requires. The second replaces the
		/// stored sequence number with the one used here.
		/// </summary>
		protected override void UpdateFileSettings()
		{
			cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "SDS_FI_" + FileSettings[eFileSetting.BatchYear]);

			cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "SDS_FI_" + FileSettings[eFileSetting.BatchYear], "1");

			cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey);

			cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, FileSettings[eFileSetting.SequenceNumber]);
		}

		private string GetInstitutionRecordValues()
		{
			// When the institution key parses to 0 the method returns an empty string and no
			// element lookups run.
			if (cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) == 0)
				return "";

			long instKey = cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]);
			StringBuilder institutionLine = new StringBuilder();

			// Each value is padded to its width and passed to Left with that same width. Text
			// fields pad on the right, while provinces, the year and phone extensions pad on the
			// left with spaces.
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_ReportingFacilityProvince").PadLeft(2, ' '), 2));
			institutionLine.Append(cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay].PadRight(5, ' '), 5));
			institutionLine.Append("D");
			institutionLine.Append(cCommonMethods.Left(FileSettings[eFileSetting.BatchYear].PadLeft(4, ' '), 4));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_SiteStreetAddress1").PadRight(50, ' '), 50));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_SiteStreetAddress2").PadRight(50, ' '), 50));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_SiteCity").PadRight(35, ' '), 35));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_SiteProvince").PadLeft(2, ' '), 2));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_SitePostalCode").PadRight(6, ' '), 6));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_MailingStreetAddress1").PadRight(50, ' '), 50));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_MailingStreetAddress2").PadRight(50, ' '), 50));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_MailingCity").PadRight(35, ' '), 35));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_Mailingprovince").PadLeft(2, ' '), 2));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_MailingPostalCode").PadRight(6, ' '), 6));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_PrimaryContactName").PadRight(35, ' '), 35));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_PrimaryContactPhoneNumber").PadRight(10, ' '), 10));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_PrimaryContactPhoneExtension").PadLeft(6, ' '), 6));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_PrimaryContactEmailAddress").PadRight(50, ' '), 50));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_SecondaryContactName").PadRight(35, ' '), 35));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_SecondaryContactPhoneNumber").PadRight(10, ' '), 10));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_SecondaryContactPhoneExtension").PadLeft(6, ' '), 6));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_SecondaryContactEmailAddress").PadRight(50, ' '), 50));

			// Batch years up to 2015 get one code and years from 2016 on get the other, and the
			// chosen code is written twice in a row.
			if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2016)
			{
				institutionLine.Append("M0004");
				institutionLine.Append("M0004");    // this is the storage type number
			}
			else
			{
				institutionLine.Append("M0044");
				institutionLine.Append("M0044");    // this is the storage type number
			}

			// Bed size is zero-padded on the left, so "85" becomes "0085".
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_BedSize").PadLeft(4, '0'), 4));

			// Any value that ParseBoolean does not treat as true writes "N"; the indicator below
			// works the same way.
			if (cCommonMethods.ParseBoolean(cSelectInstitutionElement.Execute(instKey, "DFI_FrenchEditFlag")))
				institutionLine.Append("Y");
			else
				institutionLine.Append("N");

			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_ECHAPPeerGroup").PadRight(1, ' '), 1));
			institutionLine.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(instKey, "DFI_eCHAPDADDaySurgeryInstitutionNumber").PadRight(5, ' '), 5));

			if (cCommonMethods.ParseBoolean(cSelectInstitutionElement.Execute(instKey, "DFI_NACRSDSIndicator")))
				institutionLine.Append("Y");
			else
				institutionLine.Append("N");

			// If each Left returns exactly its width, the fields through the secondary email take
			// 500 characters, the two codes add 10, bed size through the indicator add 12 and
			// these spaces add 44, giving a 566-character line.
			institutionLine.Append(new String(' ', 44));

			return institutionLine.ToString();
		}

		/// <summary>
		/// The institution file has no prerequisite file, unlike the delete file.
		/// </summary>
		public override bool CheckFacilityFile()
		{
			return true;
		}

		/// <summary>
		/// Returns true on every path, and only CanCreateFile carries the outcome.
		/// </summary>
		public override bool Verify(Guid batchKey)
		{
			if (IsBatchVerifyOnly)
			{
				CanCreateFile = eCanCreateFile.Verify;
			}
			else
			{
				// no elements test as this is not data driven file data
				CanCreateFile = eCanCreateFile.Yes;
			}

			return true;
		}

		/// <summary>
		/// Returns No when verification did not set Yes, when no record was included, or when
		/// cCreateFile fails.
		/// </summary>
		public override eFileCreate Create()
		{
			if (CanCreateFile != eCanCreateFile.Yes)
				return eFileCreate.No;

			FileRecords.Include(GetInstitutionRecordValues());

			if (FileRecords.Count == 0)
				return eFileCreate.No;

			// to make it show in the Process monitor display
			OnUpdateRecordProgressCount(1, 1);
			OnUpdateRecordProgress(1);

			// go through the same process to create the file
			if (cCreateFile.Execute(this))
			{
				// This runs only after a successful write, so a failed write leaves the stored
				// flag and sequence number unchanged.
				UpdateFileSettings();
				return eFileCreate.Yes;
			}
			else
				return eFileCreate.No;
		}
		#endregion
	}
}
