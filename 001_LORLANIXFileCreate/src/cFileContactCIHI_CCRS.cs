/*
 * Writes the CCRS facility contact file, which holds a control header and one fixed-width record
 * of institution contacts rather than exported batch records. Verify looks only at the verify-only
 * flag. Create builds both records itself, writes the file, and only then saves the year flag and
 * the sequence number. The single layout registered here supplies no records of its own, and its
 * progress events are relayed through the base handlers.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
	public class cFileContactCIHI_CCRS : cFile
	{
		internal cFileContactCIHI_CCRS(LORLANIX.ClassInterfaces.ICoreController coreController, LORLANIX.ClassInterfaces.IModule module, LORLANIX.ClassInterfaces.IFileSettings fileSettings)
			: base(LORLANIX.ClassInterfaces.eFileCreateType.CCRS_CIHI_Facility,
				   coreController,
				   module,
				   fileSettings)
		{
			// The sequence number is fetched and stored in the settings before the file name is
			// built, because the name embeds it and UpdateFileSettings later saves it under
			// SequenceKey, which the base constructor set.
			FileSettings[LORLANIX.ClassInterfaces.eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionSystem]), SequenceKey, 3);
			// With close files disabled, the base Load never returns CloseFile for this file.
			CanCreateCloseFile = false;
			// The file goes under the institution's profile folder, in MDS\Submit.
			FolderName = ProfileFolder + @"\MDS\Submit";
			FileName = cFileNameCIHI_CCRS.Execute(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchYear], FileSettings);
		}

		protected override IFileLayouts InitializeBatchFileLayouts()
		{
			cFileLayouts fileLayouts = new cFileLayouts();
			// This runs from the base constructor, before this class's constructor body, so the
			// sequence number is not yet in FileSettings at this point.
			IFileLayout fileLayout = new cFileLayoutContactCIHI_CCRS(FileCreateType,
																	 CoreController,
																	 Module,
																	 FileSettings);
			// Wiring the layout's events to the base handlers passes its progress on to this
			// file's subscribers.
			fileLayout.UpdateFileStatus += FileLayout_UpdateFileStatus;
			fileLayout.UpdateRecordProgress += FileLayout_UpdateRecordProgress;
			fileLayout.UpdateRecordProgressCount += FileLayout_UpdateRecordProgressCount;
			fileLayouts.Include(fileLayout);
			return fileLayouts;
		}

		protected override void PreProcessFileHeader()
		{
			// The header carries a fixed record count of "1", matching the one contact record that
			// Create adds after it.
			FileRecords.Include(cControlHeaderCIHI_CCRS.Execute(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionDisplay],
																 FileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchYear],
																 FileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchPeriod],
																 "1"));  // record count of 1
		}

		/// <summary>
		/// A zero total leaves the base close-file test depending only on CanCreateCloseFile, which
		/// is false here.
		/// </summary>
		protected override int GetTotalBatchRecordCount()
		{
			return 0;
		}


		/// <summary>
		/// Each key is deleted and then saved again. The year key is "MDS_CI" plus the batch year,
		/// for example "MDS_CI2019", stored as "1"; the sequence key stores the number fetched in
		/// the constructor.
		/// </summary>
		protected override void UpdateFileSettings()
		{
			//delete for this location
			cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionSystem]),
											  "MDS_CI" + FileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchYear]);

			//update for this location
			cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionSystem]),
											"MDS_CI" + FileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchYear],
											"1");

			//delete for this location
			cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionSystem]),
											  SequenceKey);

			//update for this location
			cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionSystem]),
											SequenceKey,
											FileSettings[LORLANIX.ClassInterfaces.eFileSetting.SequenceNumber]);
		}

		/// <summary>
		/// Builds one fixed-width contact record. Each text field is padded with spaces and then
		/// cut to its width, so overlong values are truncated, never overflowing. The Auto flags
		/// are padded and cut to 1 character, so an empty flag becomes a single space.
		/// A location of 0 yields an empty string.
		/// </summary>
		private string GetInstitutionRecordValues()
		{
			long loc = cCommonMethods.ParseLong(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionSystem]);
			if (loc == 0)
			{
				return "";
			}

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The record is 836 characters long. It has "CI" (2) and the institution display (5),
			// then seven contact blocks of name 50, phone 10, extension 6, email 50 and flag 1.
			// The two external blocks each add a 5-character organisation, and the order of the
			// appends fixes every column position.
			sb.Append("CI");
			sb.Append(cCommonMethods.Left(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionDisplay].PadRight(5, ' '), 5));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_InternalContact1").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_InternalContactTel1").PadRight(10, ' '), 10));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_InternalContactExt1").PadRight(6, ' '), 6));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_InternalContactEmail1").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_InternalContactAuto1").PadRight(1, ' '), 1));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_InternalContact2").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_InternalContactTel2").PadRight(10, ' '), 10));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_InternalContactExt2").PadRight(6, ' '), 6));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_InternalContactEmail2").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_InternalContactAuto2").PadRight(1, ' '), 1));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_ExternalContact1").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_ExternalContactTel1").PadRight(10, ' '), 10));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_ExternalContactExt1").PadRight(6, ' '), 6));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_ExternalContactEmail1").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_ExternalContactAuto1").PadRight(1, ' '), 1));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_ExternalContactOrg1").PadRight(5, ' '), 5));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_ExternalContact2").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_ExternalContactTel2").PadRight(10, ' '), 10));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_ExternalContactExt2").PadRight(6, ' '), 6));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_ExternalContactEmail2").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_ExternalContactAuto2").PadRight(1, ' '), 1));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_ExternalContactOrg2").PadRight(5, ' '), 5));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_RAICoordinator1").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_RAICoordinatorTel1").PadRight(10, ' '), 10));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_RAICoordinatorExt1").PadRight(6, ' '), 6));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_RAICoordinatorEmail1").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_RAICoordinatorAuto1").PadRight(1, ' '), 1));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_RAICoordinator2").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_RAICoordinatorTel2").PadRight(10, ' '), 10));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_RAICoordinatorExt2").PadRight(6, ' '), 6));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_RAICoordinatorEmail2").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_RAICoordinatorAuto2").PadRight(1, ' '), 1));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_Administrator").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_AdministratorTel").PadRight(10, ' '), 10));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_AdministratorExt").PadRight(6, ' '), 6));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_AdministratorEmail").PadRight(50, ' '), 50));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(loc, "MDS_CI_AdministratorAuto").PadRight(1, ' '), 1));

			return sb.ToString();
		}

		#region  IFile Members

		public override bool CheckFacilityFile()
		{
			return true;
		}

		public override bool Verify(System.Guid batchKey)
		{
			// No layout is verified here; the verify-only flag alone decides whether Create is
			// allowed.
			if (IsBatchVerifyOnly)
			{
				CanCreateFile = eCanCreateFile.Verify;
			}
			else
			{
				CanCreateFile = eCanCreateFile.Yes;
			}
			// Always reports no errors.
			return true;
		}

		public override eFileCreate Create()
		{
			// Create goes ahead only after Verify has set Yes, which happens only outside
			// verify-only mode.
			if (CanCreateFile != eCanCreateFile.Yes)
			{
				return eFileCreate.No;
			}
			// The header comes first and the contact record second; with location 0, the second
			// record is an empty string.
			PreProcessFileHeader();

			FileRecords.Include(GetInstitutionRecordValues());


			if (FileRecords.Count == 0)
			{
				return eFileCreate.No;
			}

			// Progress is reported as one record out of one.
			OnUpdateRecordProgressCount(1, 1);
			OnUpdateRecordProgress(1);
			// Unlike the base Create, this saves the settings only after the file has been written
			// successfully.
			if (cCreateFile.Execute(this))
			{
				UpdateFileSettings();

				return eFileCreate.Yes;
			}

			return eFileCreate.No;
		}
		#endregion

	}
}
