/*
 * Produces the single-line DAD institution file. Unlike the delete file, it overrides Create: it
 * assembles one fixed-width line directly from stored institution elements rather than converting
 * records through layout elements, which is why its layout holds none. Verify must run first,
 * because Create only proceeds when CanCreateFile is Yes. Only after the file is written does
 * UpdateFileSettings record "DAD_FI_<year>" as "1" and save the sequence number. The delete file's
 * CheckFacilityFile depends on that flag.
 */
using System;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate
{
	public class cFileInstitutionCIHI_DAD : cFile
	{
		#region "properties"
		#endregion

		#region "declarations"
		#endregion

		#region "initializations"
		internal cFileInstitutionCIHI_DAD(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.DAD_CIHI_Institution, coreController, module, fileSettings)
		{
			FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);

			CanCreateCloseFile = false;
			FolderName = ProfileFolder + @"\DAD\Submit";
			FileName = cFileNameInstitutionCIHI_DAD.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
			FileSettings[eFileSetting.FileName] = FileName;
		}

		protected override IFileLayouts InitializeBatchFileLayouts()
		{
			IFileLayouts result = new cFileLayouts();
			IFileLayout fileLayout = new cFileLayoutInstitutionCIHI_DAD(this.FileCreateType, this.CoreController, this.Module, this.FileSettings);
			fileLayout.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
			fileLayout.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
			fileLayout.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);
			result.Include(fileLayout);
			return result;
		}

		/// <summary>
		/// The institution file has no header line.
		/// </summary>
		protected override void PreProcessFileHeader()
		{
		}

		protected override int GetTotalBatchRecordCount()
		{
			return 0;
		}

		protected override void UpdateFileSettings()
		{
			// Setting the per-year flag to "1" is what lets cFileDeleteCIHI_DAD.CheckFacilityFile
			// return true for this institution and batch year.
			cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "DAD_FI_" + FileSettings[eFileSetting.BatchYear]);
			cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "DAD_FI_" + FileSettings[eFileSetting.BatchYear], "1");
			// Deleting and then saving replaces the stored sequence number with the one reserved
			// in the constructor.
			cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey);
			cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, FileSettings[eFileSetting.SequenceNumber]);
		}

		/// <summary>
		/// Builds the record line. Each value is padded to its field width and then passed through
		/// Left with that width, so a 60-character street address keeps its first 50 characters.
		/// The widths used add up to 566 characters.
		/// </summary>
		private string GetInstitutionRecordValues()
		{
			long institutionNumber = cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]);
			// When the institution setting parses to 0, an empty string is returned instead of a
			// record.
			if (institutionNumber == 0) { return ""; }

			StringBuilder sb = new StringBuilder();
			// Province codes are left-padded with spaces, so a one-character value is
			// right-aligned in its two positions.
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_ReportingFacilityProvince").PadLeft(2, ' '), 2));													
			sb.Append(cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay].PadRight(5, ' '), 5));																			
			sb.Append("D");
			// The batch year is right-aligned in four positions.
			sb.Append((cCommonMethods.Left(FileSettings[eFileSetting.BatchYear].PadLeft(4, ' '), 4)));
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_SiteStreetAddress1").PadRight(50, ' '), 50));											
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_SiteStreetAddress2").PadRight(50, ' '), 50));											
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_SiteCity").PadRight(35, ' '), 35));															
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_SiteProvince").PadLeft(2, ' '), 2));												
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_SitePostalCode").PadRight(6, ' '), 6));												
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_MailingStreetAddress1").PadRight(50, ' '), 50));										
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_MailingStreetAddress2").PadRight(50, ' '), 50));										
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_MailingCity").PadRight(35, ' '), 35));																
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_Mailingprovince").PadLeft(2, ' '), 2));											
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_MailingPostalCode").PadRight(6, ' '), 6));												
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_PrimaryContactName").PadRight(35, ' '), 35));													
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_PrimaryContactPhoneNumber").PadRight(10, ' '), 10));									
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_PrimaryContactPhoneExtension").PadLeft(6, ' '), 6));								
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_PrimaryContactEmailAddress").PadRight(50, ' '), 50));					
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_SecondaryContactName").PadRight(35, ' '), 35));										
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_SecondaryContactPhoneNumber").PadRight(10, ' '), 10));							
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_SecondaryContactPhoneExtension").PadLeft(6, ' '), 6));					
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_SecondaryContactEmailAddress").PadRight(50, ' '), 50));		
			// Batch years parsed below 2016, such as "2015", write "M0004" twice; from "2016" on,
			// "M0044" is written twice.
			if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2016)
			{
				sb.Append("M0004");																															 
				sb.Append("M0004");
			}
			else
			{
				sb.Append("M0044");																															 
				sb.Append("M0044");
			}
			// Bed size is zero-filled on the left, so "75" becomes "0075".
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_BedSize").PadLeft(4, '0'), 4));															
			// The stored flag is written as a single "Y" or "N".
			if (cCommonMethods.ParseBoolean(cSelectInstitutionElement.Execute(institutionNumber, "DFI_FrenchEditFlag")))
				sb.Append("Y");
			else 		
				sb.Append("N");
			
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_ECHAPPeerGroup").PadRight(1, ' '), 1));														
			sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionNumber, "DFI_eCHAPDADDaySurgeryInstitutionNumber").PadRight(5, ' '), 5));							 
			if (cCommonMethods.ParseBoolean(cSelectInstitutionElement.Execute(institutionNumber, "DFI_NACRSDSIndicator")))
				sb.Append("Y");																															
			else 		
				sb.Append("N");																															 
			
			// Forty-four trailing spaces close the line.
			sb.Append(new string(' ', 44));																															 

			return sb.ToString();
		}

		/// <summary>
		/// The institution file has no prerequisite file.
		/// </summary>
		public override bool CheckFacilityFile()
		{
			return true;
		}

		/// <summary>
		/// No NoElements check is made here, since the layout deliberately has no elements and the
		/// line is built in Create.
		/// </summary>
		public override bool Verify(Guid batchKey)
		{
			if (IsBatchVerifyOnly)
				this.CanCreateFile = eCanCreateFile.Verify;
			else
				this.CanCreateFile = eCanCreateFile.Yes;

			return true;
		}

		/// <summary>
		/// Verify-only batches leave CanCreateFile at Verify, so they return No here without
		/// writing.
		/// </summary>
		public override eFileCreate Create()
		{
			if (CanCreateFile != eCanCreateFile.Yes)
				return eFileCreate.No;

			FileRecords.Include(GetInstitutionRecordValues());
			if (FileRecords.Count == 0) { return eFileCreate.No; }

			// Progress is reported as one record of one.
			OnUpdateRecordProgressCount(1, 1);
			OnUpdateRecordProgress(1);

			// Settings are updated only when the write succeeds, so a failed write leaves both the
			// DAD_FI flag and the sequence number unchanged.
			if (cCreateFile.Execute(this))
			{
				UpdateFileSettings();

				return eFileCreate.Yes;
			}
			else
				return eFileCreate.No;
		}

		#endregion

		#region "methods [public]"
		#endregion
	}
}
