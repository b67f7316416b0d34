/*
 * Holds the settings for one batch file run and saves back the counters it advances. The
 * constructor calls Reset. Build then fills the settings from the caller's choices and from the
 * institution's stored settings and elements, working out the next sequence number, the next IAR
 * submission ID for MHRS and the stored abstract number for NACRS. During a run, callers store
 * file names by index and raise AbstractNumber. Afterwards the Update methods write values back by
 * deleting each key and saving it again, so they depend on InstitutionSystem, SequenceKey,
 * BatchYear and BatchPeriod from the last Build.
 */
namespace LORLANIX.WinRecs;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DynamicLoad;
using LORLANIX.Utility;
using cCommonMethods = LORLANIX.Common.cCommonMethods;

public class cBatchFileSettings
{
    /// <summary>
    /// Caches the user's coder flag as "1" or "0". Reset is called last so that FileNames exists
    /// before any SetFileName or GetFileName call.
    /// </summary>
    public cBatchFileSettings(ICoreController coreController, eModuleType moduleType) {
        CoreController = coreController;
        ModuleType = moduleType;
        LORLANIXCoder = coreController.CoreControlDetail.User.IsLORLANIXCoder ? "1" : "0";
        Reset();
    }

    private ICoreController CoreController { get; set; }
    /// <summary>
    /// Maps a caller-chosen index to an output file name; each Reset replaces it with an empty map.
    /// </summary>
    private Dictionary<int, string> FileNames { get; set; }
    public string LORLANIXCoder { get; private set; }
    public eModuleType ModuleType { get; set; }
    public bool KeepDisabledValue { get; set; }
    public bool CompleteReVerify { get; set; }
    /// <summary>
    /// Reset sets this to true and Build never touches it, so it keeps whatever was assigned after
    /// the last Reset.
    /// </summary>
    public bool IsFileCreate { get; set; }
    /// <summary>
    /// Kept as text and read with ParseBoolean by UpdatePeriodClose; Reset sets it to "0" and Build
    /// leaves it alone.
    /// </summary>
    public string PeriodClose { get; set; }
    public eFileSettingStatus SettingStatus { get; set; }
    public eFileCreateType FileCreateType { get; private set; }
    public string SequenceKey { get; private set; }
    public string SequenceNumber { get; private set; }
    public string InstitutionLevelCode { get; private set; }
    public string IARSubmissionID { get; private set; }
    public string OrganizationID { get; private set; }
    public string OrganizationName { get; private set; }
    public int AbstractNumber { get; private set; }
    public eEditLibrary EditLibrary { get; private set; }
    public bool IncludeSubmitted { get; private set; }
    public int InstitutionSystem { get; private set; }
    public string InstitutionDisplay { get; private set; }
    public string BatchYear { get; private set; }
    public string ClinicYear { get; private set; }
    public string BatchPeriod { get; private set; }
    public string DateFrom { get; private set; }
    public string DateTo { get; private set; }
    public string PeriodDateFrom { get; private set; }
    public string PeriodDateTo { get; private set; }
    public string ResetSubmissionDate { get; private set; }
    public string CareType { get; private set; }
    public string ProfileFolder { get; private set; }
    public string FileFolder { get; private set; }
    public eMaintenanceWorkType MaintenanceWorkType { get; private set; }
    public string SelectBatchPeriod { get; private set; }

    /// <summary>
    /// Marks the settings Loaded and fills them, and the order matters. SequenceNumber needs
    /// SequenceKey assigned just before it, GetAbstractNumber needs BatchYear and BatchPeriod
    /// already set, and FileFolder needs ProfileFolder. The institution lookups choose by the
    /// ModuleType given to the constructor.
    /// </summary>
    public void Build(eFileCreateType fileCreateType,
                     string sequenceKey,
                     eEditLibrary editLibrary,
                     bool includeSubmited,
                     bool keepDisabledValue,
                     bool completeReVerify,
                     string careType,
                     int institutionSystem,
                     string institutionDisplay,
                     string batchYear,
                     string clinicYear,
                     string batchPeriod,
                     string dateFrom,
                     string dateTo,
                     string periodDateFrom,
                     string periodDateTo,
                     string resetDate,
                     string fileFolder,
                     eMaintenanceWorkType maintenanceWorkType,
                     string selectBatchPeriod) {
        SettingStatus = eFileSettingStatus.Loaded;
        FileCreateType = fileCreateType;
        SequenceKey = sequenceKey;
        // Reads the stored counter for SequenceKey, adds 1 and pads to the width from
        // SequenceZeroFill; e.g. a stored "4" for a three-digit type gives "005".
        SequenceNumber = cGetBatchSequenceNumber.Execute(institutionSystem, SequenceKey, SequenceZeroFill(fileCreateType));
        InstitutionLevelCode = GetInstitutionLevelCode(institutionSystem);
        IARSubmissionID = GetInstitutionIARSubmissionID(institutionSystem);
        OrganizationID = GetInstitutionOrganizationID(institutionSystem);
        OrganizationName = GetInstitutionOrganizationName(institutionSystem);
        EditLibrary = editLibrary;
        IncludeSubmitted = includeSubmited;
        KeepDisabledValue = keepDisabledValue;
        CompleteReVerify = completeReVerify;
        InstitutionSystem = institutionSystem;
        // Trimmed, then cut with Left to 5; UpdateBatchPeriod later checks Left of this value with
        // 1 against "9".
        InstitutionDisplay = cCommonMethods.Left(institutionDisplay.Trim(), 5);
        BatchYear = batchYear;
        ClinicYear = clinicYear;
        BatchPeriod = batchPeriod;
        DateFrom = dateFrom;
        DateTo = dateTo;
        PeriodDateFrom = periodDateFrom;
        PeriodDateTo = periodDateTo;
        ResetSubmissionDate = resetDate;
        CareType = careType;
        AbstractNumber = GetAbstractNumber(institutionSystem);
        ProfileFolder = cSelectInstitutionElement.Execute(institutionSystem, "CIHIDirectory").Trim();
        // Plain string concatenation with no separator added between ProfileFolder and fileFolder.
        FileFolder = ProfileFolder + @fileFolder;
        MaintenanceWorkType = maintenanceWorkType;
        SelectBatchPeriod = selectBatchPeriod;
    }

    /// <summary>
    /// Parses the current number, adds 1 and pads to at least three digits: "004" becomes "005",
    /// and 999 becomes "1000" because PadLeft never truncates.
    /// </summary>
    public void IncrementSequenceNumber() {
        var sequenceNumber = cCommonMethods.ParseInteger(SequenceNumber);
        sequenceNumber++;
        SequenceNumber = sequenceNumber.ToString().PadLeft(3, '0');
    }

    /// <summary>
    /// Returns to NotLoaded with empty values and a fresh FileNames map. SequenceKey,
    /// InstitutionLevelCode, ClinicYear, ProfileFolder, MaintenanceWorkType and SelectBatchPeriod
    /// are not cleared and keep their values from the last Build.
    /// </summary>
    public void Reset() {
        SettingStatus = eFileSettingStatus.NotLoaded;
        FileCreateType = eFileCreateType.None;
        SequenceNumber = "";
        IARSubmissionID = "";
        OrganizationID = "";
        OrganizationName = "";
        AbstractNumber = 0;
        IsFileCreate = true;
        PeriodClose = "0";
        EditLibrary = eEditLibrary.Both;
        KeepDisabledValue = false;
        CompleteReVerify = false;
        InstitutionSystem = 0;
        InstitutionDisplay = "";
        BatchYear = "";
        BatchPeriod = "";
        DateFrom = "";
        DateTo = "";
        PeriodDateFrom = "";
        PeriodDateTo = "";
        ResetSubmissionDate = "";
        CareType = "";
        FileFolder = "";
        FileNames = new Dictionary<int, string>();
    }

    /// <summary>
    /// Adds or overwrites, so repeating an index keeps only the last name given.
    /// </summary>
    public void SetFileName(int index, string fileName) {
        if (FileNames.ContainsKey(index)) {
            FileNames[index] = fileName;
        }
        else {
            FileNames.Add(index, fileName);
        }
    }

    /// <summary>
    /// An index that was never set yields an empty string instead of throwing.
    /// </summary>
    public string GetFileName(int index) { return FileNames.ContainsKey(index) ? FileNames[index] : ""; }

    /// <summary>
    /// Keeps the largest value seen: with AbstractNumber at 40, passing 35 changes nothing and
    /// passing 52 sets it to 52.
    /// </summary>
    public void SetAbstractNumber(int abstractNumber) {
        if (abstractNumber > AbstractNumber) {
            AbstractNumber = abstractNumber;
        }
    }

    /// <summary>
    /// Marks the file Created and stores the current SequenceNumber under SequenceKey, so the next
    /// Build reads it and hands out the number after it.
    /// </summary>
    public void UpdateSequenceNumber() {
        SettingStatus = eFileSettingStatus.Created;
        cDeleteInstitutionSetting.Execute(InstitutionSystem, SequenceKey);
        cSaveInstitutionSetting.Execute(InstitutionSystem, SequenceKey, SequenceNumber);
    }

    /// <summary>
    /// Saves the ID Build worked out (the stored ID plus 1), so the next MHRS Build moves on to the
    /// following ID.
    /// </summary>
    public void UpdateIARSubmissionID() {
        cDeleteInstitutionElement.Execute(InstitutionSystem, "IARSubmissionID");
        cSaveInstitutionElement.Execute(InstitutionSystem, "IARSubmissionID", IARSubmissionID);
    }

    /// <summary>
    /// BatchYear is appended to the key, e.g. key + "2024". The value "1" is what ValidFacilityFile
    /// looks for.
    /// </summary>
    public void UpdateFacilityFileCreate(string key) {
        key += BatchYear;

        cDeleteInstitutionSetting.Execute(InstitutionSystem, key);
        cSaveInstitutionSetting.Execute(InstitutionSystem, key, "1");
    }

    /// <summary>
    /// Acts only when PeriodClose parses as true. The period is padded to two digits, so year
    /// "2024" and period "3" give "BatchClosed_2024_03".
    /// </summary>
    public void UpdatePeriodClose() {
        if (cCommonMethods.ParseBoolean(PeriodClose)) {
            var key = "BatchClosed_" + BatchYear + "_" + BatchPeriod.PadLeft(2, '0');
            cDeleteInstitutionElement.Execute(InstitutionSystem, key);
            cSaveInstitutionElement.Execute(InstitutionSystem, key, "1");
        }
    }

    /// <summary>
    /// Moves the institution's stored CIHI year and period to the one after this batch. An
    /// institution that cannot be found leaves everything unchanged.
    /// </summary>
    public void UpdateBatchPeriod() {
        var institution = CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(InstitutionSystem);
        if (institution == null) {
            return;
        }

        var clinicYear = cCommonMethods.ParseInteger(institution.InstitutionElements[eProfileElement.CIHIYear]);
        var clinicPeriod = cCommonMethods.ParseInteger(institution.InstitutionElements[eProfileElement.CIHIPeriod]);
        var batchYear = cCommonMethods.ParseInteger(BatchYear);
        var batchPeriod = cCommonMethods.ParseInteger(BatchPeriod);
        // A batch earlier than the stored year and period changes nothing; e.g. stored 2024/05
        // with batch 2024/03 returns here.
        if (batchYear < clinicYear || (batchYear == clinicYear && batchPeriod < clinicPeriod)) {
            return;
        }

        // The next period is counted from the batch, not from the stored value: batch 2024/05
        // against stored 2024/03 writes 2024/06.
        batchPeriod++;
        // A display starting with "9" allows period 13 before rolling over, while others roll over
        // after 12. Batch 2024/12 therefore becomes 2025/01 normally but 2024/13 for a "9"
        // display.
        var maxPeriod = cCommonMethods.Left(InstitutionDisplay, 1) == "9" ? 13 : 12;
        if (batchPeriod > maxPeriod) {
            batchYear++;
            batchPeriod = 1;
        }

        // Each element is deleted and saved again; the period is written padded to two digits,
        // e.g. 6 as "06".
        cDeleteInstitutionElement.Execute(InstitutionSystem, "CIHIYear");
        cSaveInstitutionElement.Execute(InstitutionSystem, "CIHIYear", batchYear.ToString());
        cDeleteInstitutionElement.Execute(InstitutionSystem, "CIHIPeriod");
        cSaveInstitutionElement.Execute(InstitutionSystem, "CIHIPeriod", batchPeriod.ToString().PadLeft(2, '0'));
    }

    /// <summary>
    /// NACRS only. Year and period are joined with no separator, so "2024" and "03" give
    /// "NACRS_Abstract_Number_202403", the same key GetAbstractNumber reads.
    /// </summary>
    public void UpdateAbstractNumber() {
        if (ModuleType == eModuleType.NACRS) {
            var key = "NACRS_Abstract_Number_" + BatchYear + BatchPeriod;
            cDeleteInstitutionSetting.Execute(InstitutionSystem, key);
            cSaveInstitutionSetting.Execute(InstitutionSystem, key, AbstractNumber.ToString());
        }
    }

    /// <summary>
    /// These four CJRR and CJA0 types use two-digit sequence numbers; every other type uses three.
    /// </summary>
    private int SequenceZeroFill(eFileCreateType fileCreateType) {
        switch (fileCreateType) {
            case eFileCreateType.CJRRK_CIHI_InsertUpdate:
            case eFileCreateType.CJRRH_CIHI_InsertUpdate:
            case eFileCreateType.CJA0_CIHI_Inpatient:
            case eFileCreateType.CJA0_CIHI_Outpatient:
                return 2;
            default:
                return 3;
        }
    }

    /// <summary>
    /// NACRS only; any other module, or institution 0, gets an empty code.
    /// </summary>
    private string GetInstitutionLevelCode(int institutionSystem) {
        if (ModuleType != eModuleType.NACRS || institutionSystem == 0) {
            return "";
        }

        return cSelectInstitutionElement.Execute(institutionSystem, "NFI_ReportingLevelCode");
    }

    /// <summary>
    /// MHRS only: reads the stored ID, adds 1 and pads to 10 digits, so "0000000041" gives
    /// "0000000042". Other modules, or institution 0, get an empty string.
    /// </summary>
    private string GetInstitutionIARSubmissionID(int institutionSystem) {
        if (ModuleType != eModuleType.MHRS || institutionSystem == 0) {
            return "";
        }

        var iARSubmissionID = cCommonMethods.ParseInteger(cSelectInstitutionElement.Execute(institutionSystem, "IARSubmissionID"));
        iARSubmissionID++;
        return iARSubmissionID.ToString().PadLeft(10, '0');
    }

    /// <summary>
    /// Like the name lookup below, returns the stored value only for MHRS with a non-zero
    /// institution; otherwise an empty string.
    /// </summary>
    private string GetInstitutionOrganizationID(int institutionSystem) {
        if (ModuleType != eModuleType.MHRS || institutionSystem == 0) {
            return "";
        }

        return cSelectInstitutionElement.Execute(institutionSystem, "OrganizationID");
    }

    private string GetInstitutionOrganizationName(int institutionSystem) {
        if (ModuleType != eModuleType.MHRS || institutionSystem == 0) {
            return "";
        }

        return cSelectInstitutionElement.Execute(institutionSystem, "OrganizationName");
    }

    /// <summary>
    /// NACRS only; BatchYear and BatchPeriod must already be set when Build calls this.
    /// </summary>
    private int GetAbstractNumber(int institutionSystem) {
        if (ModuleType != eModuleType.NACRS || institutionSystem == 0) {
            return 0;
        }

        var key = "NACRS_Abstract_Number_" + BatchYear + BatchPeriod;
        return cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(institutionSystem, key));
    }
}
