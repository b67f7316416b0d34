namespace LORLANIX.FileCreate
{
    // Status codes written from their callers (cFileLayoutSubmitCIHI_NACRS3, cFileCreate_Custom,
    // cFileSubmitCIHI_NACRS0-2). The numbers are the VH_Status / lookup codes the sibling layouts
    // write as literals for the same columns (NACRS1/2/CJRR3 submit, NACRS3 correct, MHRS layout,
    // 031 IAR MHRS reset).

    /// <summary>VH_Status.IsCorrect codes of a NACRS abstract.</summary>
    internal enum eStatusCorrection
    {
        AutoApproved = 4012,
        Approved = 4013,
        FullDelete = 4015,
        Cancelled = 4016
    }

    /// <summary>VH_Status.IsComplete code of a submitted NACRS abstract.</summary>
    internal enum eComplete
    {
        Complete = 3995
    }

    /// <summary>NACRS_Assessment.SubmissionLevelCode of a level 3 submission.</summary>
    internal enum eNACRS_SubmissionLevelCode
    {
        LHIN = 3473
    }

    /// <summary>VH_Status.IsValid codes of an MHRS record.</summary>
    internal enum eIsValid
    {
        Valid = 312701,
        Warning = 312702,
        Error = 312703
    }

    /// <summary>VH_Status.IsCustomValid codes of an MHRS record.</summary>
    internal enum eIsCustomValid
    {
        CustomValid = 312711,
        CustomWarning = 312712,
        CustomError = 312713
    }

    /// <summary>MHRS_IAR_CCIM.IAR_CCIM_IsSubmitted codes.</summary>
    internal enum eIAR_CCIM_IsSubmitted
    {
        No = 312911,
        Yes = 312912
    }

    /// <summary>MHRS_IAR_CCIM.IAR_CCIM_IsCorrected codes.</summary>
    internal enum eIAR_CCIM_IsCorrected
    {
        NoCorrection = 312921,
        Corrected = 312922,
        Deleted = 312923
    }

    /// <summary>The batch-closed value cUpdateBatchSettings takes when no batch is closed.</summary>
    internal static class eApplicationType
    {
        public const int NoApplication = 0;
    }
}
