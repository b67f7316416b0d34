/*
 * Builds the file object for the requested file-create type. It first reads the module ID setting.
 * If that value is not eModuleID.None, it fetches that system module and flags it for batch
 * verify; otherwise the module stays null. It then reads the file-create type, writes a sequence
 * key into the caller's settings object and constructs the matching class with the controller, the
 * module and the same settings. A type with no case, including None, ends in an ArgumentException.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;

namespace LORLANIX.FileCreate {
	public static class cFileFactory {
		/// <summary>
		/// The caller's fileSettings object is changed: each matched case overwrites SequenceKey
		/// before the constructed object receives the same settings.
		/// </summary>
		public static IFile Create(ICoreController coreController, IFileSettings fileSettings) {
			// A module is fetched below only when this parse yields something other than
			// eModuleID.None.
			var runTemplateID = cCommonMethods.ParseEnum(fileSettings[eFileSetting.ModuleID], eModuleID.None);
			// When no module ID is set, every constructed class receives null for this argument.
			IModule batchVerifyModule = null;
			if (runTemplateID != eModuleID.None) {
				batchVerifyModule = coreController.GetModule(eModuleOwner.System, runTemplateID);
				// The flag is set before the module is handed to any constructor, so the module is
				// already in batch-verify mode when construction starts.
				batchVerifyModule.IsBatchVerify = true;
			}

			// A parse result of None matches no case and falls through to the exception at the
			// end.
			var fileCreateType = cCommonMethods.ParseEnum(fileSettings[eFileSetting.FileCreateType], eFileCreateType.None);
			switch (fileCreateType) {
				case eFileCreateType.DAD_CIHI_Submit:
					// The key is built by plain concatenation with no separator. For example,
					// InstitutionDisplay "H01" and BatchYear "7" give "DAD_Submit_Sequence_H017".
					// Missing settings read back as "", so the key can shrink to
					// "DAD_Submit_Sequence_".
					fileSettings[eFileSetting.SequenceKey] = "DAD_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileSubmitCIHI_DAD(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.DAD_CIHI_Correct:
					// The fixed suffix "CA" takes the place of the batch year, so the correction
					// key for one institution is the same in every batch year.
					fileSettings[eFileSetting.SequenceKey] = "DAD_Correction_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + "CA";
					return new cFileCorrectCIHI_DAD(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.DAD_CIHI_Delete:
					// Deletion uses the fixed suffix "DA" in the same way, which gives one key per
					// institution regardless of year.
					fileSettings[eFileSetting.SequenceKey] = "DAD_Deletion_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + "DA";
					return new cFileDeleteCIHI_DAD(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.DAD_CIHI_Institution:
					// The institution-file key carries only the institution, with no year and no
					// suffix.
					fileSettings[eFileSetting.SequenceKey] = "DAD_FI_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay];
					return new cFileInstitutionCIHI_DAD(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.SDS_CIHI_Submit:
					// The SDS cases follow the DAD pattern exactly, with only the "SDS_" prefix
					// differing.
					fileSettings[eFileSetting.SequenceKey] = "SDS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileSubmitCIHI_SDS(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.SDS_CIHI_Correct:
					fileSettings[eFileSetting.SequenceKey] = "SDS_Correction_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + "CA";
					return new cFileCorrectCIHI_SDS(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.SDS_CIHI_Delete:
					fileSettings[eFileSetting.SequenceKey] = "SDS_Deletion_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + "DA";
					return new cFileDeleteCIHI_SDS(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.SDS_CIHI_Institution:
					fileSettings[eFileSetting.SequenceKey] = "SDS_FI_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay];
					return new cFileInstitutionCIHI_SDS(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.MADE_DAD_Submit:
					// The MADE DAD cases build the same key strings as their DAD_CIHI
					// counterparts, while a different class is constructed.
					fileSettings[eFileSetting.SequenceKey] = "DAD_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileSubmitMADE_DAD(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.MADE_DAD_Correct:
					fileSettings[eFileSetting.SequenceKey] = "DAD_Correction_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + "CA";
					return new cFileCorrectMADE_DAD(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.MADE_DAD_Delete:
					fileSettings[eFileSetting.SequenceKey] = "DAD_Deletion_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + "DA";
					return new cFileDeleteMADE_DAD(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.MADE_SDS_Submit:
					// Likewise, the MADE SDS cases produce the same key strings as the SDS_CIHI
					// cases.
					fileSettings[eFileSetting.SequenceKey] = "SDS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileSubmitMADE_SDS(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.MADE_SDS_Correct:
					fileSettings[eFileSetting.SequenceKey] = "SDS_Correction_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + "CA";
					return new cFileCorrectMADE_SDS(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.MADE_SDS_Delete:
					fileSettings[eFileSetting.SequenceKey] = "SDS_Deletion_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + "DA";
					return new cFileDeleteMADE_SDS(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.NACRS0_CIHI_Submit:
					// All the NACRS submit, correct/delete and CJRR3 cases below build this
					// identical NACRS_Submit_Sequence key.
					fileSettings[eFileSetting.SequenceKey] = "NACRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileSubmitCIHI_NACRS0(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.NACRS0_CIHI_CorrectDelete:
					// Unlike DAD and SDS, the NACRS correct/delete types reuse the submit key with
					// the batch year instead of a "CA" or "DA" suffix.
					fileSettings[eFileSetting.SequenceKey] = "NACRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileCorrectDeleteCIHI_NACRS0(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.NACRS1_CIHI_Submit:
					fileSettings[eFileSetting.SequenceKey] = "NACRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileSubmitCIHI_NACRS1(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.NACRS1_CIHI_CorrectDelete:
					fileSettings[eFileSetting.SequenceKey] = "NACRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileCorrectDeleteCIHI_NACRS1(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.NACRS2_CIHI_Submit:
					fileSettings[eFileSetting.SequenceKey] = "NACRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileSubmitCIHI_NACRS2(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.NACRS2_CIHI_CorrectDelete:
					fileSettings[eFileSetting.SequenceKey] = "NACRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileCorrectDeleteCIHI_NACRS2(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.NACRS3_CIHI_Submit:
					fileSettings[eFileSetting.SequenceKey] = "NACRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileSubmitCIHI_NACRS3(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.NACRS3_CIHI_CorrectDelete:
					fileSettings[eFileSetting.SequenceKey] = "NACRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileCorrectDeleteCIHI_NACRS3(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.NACRS_CJRR3_CIHI_Submit:
					fileSettings[eFileSetting.SequenceKey] = "NACRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileSubmitCIHI_NACRSCJRR3(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.NACRS_CJRR3_CIHI_Correct:
					fileSettings[eFileSetting.SequenceKey] = "NACRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileCorrectCIHI_NACRSCJRR3(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.NACRS_CJRR3_CIHI_Delete:
					fileSettings[eFileSetting.SequenceKey] = "NACRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileDeleteCIHI_NACRSCJRR3(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.NACRS_CIHI_Facility:
					// The NACRS facility key includes the batch year, unlike the DAD and SDS
					// institution keys.
					fileSettings[eFileSetting.SequenceKey] = "NACRS_FI_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileFacilityCIHI_NACRS(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.CJRRH_CIHI_InsertUpdate:
					// Hip and knee use different prefixes, so each gets its own key.
					fileSettings[eFileSetting.SequenceKey] = "CJRRH_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileInsertUpdateCIHI_CJRR_Hip(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.CJRRK_CIHI_InsertUpdate:
					fileSettings[eFileSetting.SequenceKey] = "CJRRK_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileInsertUpdateCIHI_CJRR_Knee(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.VALREFEN_CIHI_Facility:
					// The contact and the non-contact VALREFEN file types share this key and therefore
					// one counter.
					fileSettings[eFileSetting.SequenceKey] = "VALREFEN_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileContactCIHI_VALREFEN(coreController, batchVerifyModule, fileSettings);
				case eFileCreateType.VALREFEN_CIHI_File:
					fileSettings[eFileSetting.SequenceKey] = "VALREFEN_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileCIHI_VALREFEN(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.CCRS_CIHI_Facility:
					// Both CCRS cases build the same key string with the "CRRS_" prefix exactly as
					// written.
					fileSettings[eFileSetting.SequenceKey] = "CRRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileContactCIHI_CCRS(coreController, batchVerifyModule, fileSettings);
				case eFileCreateType.CCRS_CIHI_File:
					fileSettings[eFileSetting.SequenceKey] = "CRRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileCIHI_CCRS(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.MHRS_CIHI_Facility:
					// The MHRS contact and file types share one key, while the IAR type below gets
					// its own prefix.
					fileSettings[eFileSetting.SequenceKey] = "MHRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileContactCIHI_MHRS(coreController, batchVerifyModule, fileSettings);
				case eFileCreateType.MHRS_CIHI_File:
					fileSettings[eFileSetting.SequenceKey] = "MHRS_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileCIHI_MHRS(coreController, batchVerifyModule, fileSettings);
				case eFileCreateType.MHRS_IAR_File:
					fileSettings[eFileSetting.SequenceKey] = "MHRS_IAR_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileIAR_MHRS(coreController, batchVerifyModule, fileSettings);

				case eFileCreateType.OCAN_File:
					// The OCAN key has its own "OCAN_IAR_" prefix, which keeps it separate from
					// the MHRS IAR key.
					fileSettings[eFileSetting.SequenceKey] = "OCAN_IAR_Submit_Sequence_" + fileSettings[eFileSetting.InstitutionDisplay] + fileSettings[eFileSetting.BatchYear];
					return new cFileOCAN(coreController, batchVerifyModule, fileSettings);

			}

			// This is reached only when no case matched, and in that case SequenceKey is left
			// untouched. A module may already have been fetched and flagged by this point.
			throw new ArgumentException("No module definition.");
		}
	}
}
