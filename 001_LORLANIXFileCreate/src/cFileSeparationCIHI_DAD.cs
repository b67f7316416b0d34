/*
 * Produces the DAD separation file, which is written only when an institution has no records in
 * the batch date range. The constructor fills in the sequence number and file name settings. Load,
 * Verify and Create each recount the batch records and go ahead only when the count is zero.
 * Create then writes a single control header line through cControlHeaderSubmitCIHI_DAD and hands
 * the file to cCreateFile.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;

namespace LORLANIX.FileCreate
{
  public class cFileSeparationCIHI_DAD : cFile
  {
    /// <summary>
    /// Populates the settings used to create the file.
    /// </summary>
    internal cFileSeparationCIHI_DAD(
      ICoreController coreController,
      IModule module,
      IFileSettings fileSettings)
      : base(eFileCreateType.DAD_CIHI_Separation, coreController, module, fileSettings)
    {
      // The sequence number is stored before the file name is built, because the naming call
      // receives FileSettings.
      FileSettings[eFileSetting.SequenceNumber] =
        cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]),
          SequenceKey, 3);

      CanCreateCloseFile = false;

      FolderName = ProfileFolder + "\\DAD\\Submit";
      FileName = cFileNameSubmitCIHI_DAD.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);

      // The file name is copied back into the settings so that later steps reading FileSettings
      // can see it.
      FileSettings[eFileSetting.FileName] = FileName;
    }

    /// <summary>
    /// No batch file layouts are used.
    /// </summary>
    protected override IFileLayouts InitializeBatchFileLayouts()
    {
      return null;
    }

    /// <summary>
    /// Overrides the cFile.PreProcessFileHeader function.
    /// NO FILE HEADER IN DAD SEPARATION.
    /// </summary>
    protected override void PreProcessFileHeader()
    {
    }

    /// <summary>
    /// Gets the count of all valid facility batch records.
    /// </summary>
    protected override int GetTotalBatchRecordCount()
    {
      return cGetBatchRecordCountDAD.Execute(
        FileSettings[eFileSetting.InstitutionSystem],
        FileSettings[eFileSetting.DateFrom],
        FileSettings[eFileSetting.DateTo],
        FileSettings[eFileSetting.CareType]);
    }

    public override bool CheckFacilityFile()
    {
      // Verify-only runs skip the facility check.
      if (IsBatchVerifyOnly)
        return true;

      // Otherwise the check passes only when the institution setting named "DAD_FI_" plus the
      // year, for example "DAD_FI_2019", parses to 1.
      if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(
        cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "DAD_FI_" + FileSettings[eFileSetting.BatchYear])) == 1)
        return true;

      return false;
    }

    public override eFileLoad Load()
    {
      // An empty range loads as one record, the header line. Any records in the range stop the
      // load.
      if (GetTotalBatchRecordCount() == 0)
      {
        TotalRecordCount = 1;
        return eFileLoad.Yes;
      }

      return eFileLoad.No;
    }

    public override bool Verify(Guid batchKey)
    {
      // The flag is reset first so that a nonzero count leaves the file blocked.
      CanCreateFile = eCanCreateFile.No;

      if (GetTotalBatchRecordCount() == 0)
      {
        CanCreateFile = eCanCreateFile.Yes;
        return true;
      }

      return false;
    }

    public override eFileCreate Create()
    {
      // Create repeats the count itself, and any records in the range stop it.
      if (GetTotalBatchRecordCount() > 0)
        return eFileCreate.No;

      // The period is padded here and again inside the header builder, which changes nothing once
      // the value already has two digits.
      FileRecords.Include(cControlHeaderSubmitCIHI_DAD.Execute(
        FileSettings[eFileSetting.InstitutionDisplay], //institution number
        FileSettings[eFileSetting.BatchYear], //file year
        FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), //batch period
        "01", //batch number; hardcoded to 01
        "000", //batch count
        "B")); //batch type

      UpdateFileSettings();

      // Progress reports one of one record, matching the single header line.
      OnUpdateRecordProgressCount(1, 1);
      OnUpdateRecordProgress(1);

      if (cCreateFile.Execute(this))
        return eFileCreate.Yes;

      return eFileCreate.No;
    }
  }
}
