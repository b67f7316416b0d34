using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// The VALREFEN file's settings and modules, named as its layout reads them. Each member is the
    /// eFileSetting (or eModuleID) it is cast to, so the values match what the settings hold.
    /// Written from its callers (cFileLayoutCIHI_VALREFEN, cFileNameCIHI_VALREFEN).
    /// </summary>
    internal enum eFileLayoutVALREFEN_CIHI
    {
        Institution = (int)eFileSetting.InstitutionSystem,
        Province = (int)eFileSetting.InstitutionDisplay,
        InstitutionNumber = (int)eFileSetting.SequenceNumber,
        BatchYear = (int)eFileSetting.BatchYear,
        BatchPeriod = (int)eFileSetting.BatchPeriod,
        FileYear = (int)eFileSetting.BatchYear,
        DateFrom = (int)eFileSetting.DateFrom,
        DateTo = (int)eFileSetting.DateTo,
        IncludeInvalid = (int)eFileSetting.AllowErrorFile,
        Invalid = (int)eFileSetting.BatchVerifyOnly,
        Created = (int)eFileSetting.PeriodClosure,
        File = (int)eModuleID.CurrentVALREFEN_Admit,
        GroupingFile = (int)eModuleID.CurrentVALREFEN_Disch,
        LogFile = (int)eModuleID.CurrentVALREFEN_Follow
    }
}
