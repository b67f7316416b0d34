using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.Utility
{
    /// <summary>
    /// cBatchCheckFactory
    /// </summary>
    internal static class cBatchCheckFactory
    {
        /// <summary>
        /// Create
        /// </summary>
        /// <param name="fileSettings"></param>
        /// <returns></returns>
        public static IBatchCheck Create(IFileSettings fileSettings)
        {
            // A missing or unparsable file-create type falls back to eNoBatchCheck, which reaches
            // the default case and returns null.
            eFileCreateType fileCreateType = cCommonMethods.ParseEnum(fileSettings[eFileSetting.FileCreateType], eFileCreateType.eNoBatchCheck);
            // The full and short forms of each DAD and SDS type share one check, while each NACRS
            // level has its own check.
            switch (fileCreateType)
            {
                case eFileCreateType.eSubmitCIHIDAD:
                case eFileCreateType.eSubmitShortCIHIDAD:
                    return new cBatchCheckSubmitCIHI_DAD();
                case eFileCreateType.eCorrectCIHIDAD:
                case eFileCreateType.eCorrectShortCIHIDAD:
                    return new cBatchCheckCorrectCIHI_DAD();
                case eFileCreateType.eDeleteCIHIDAD:
                case eFileCreateType.eDeleteShortCIHIDAD:
                    return new cBatchCheckDeleteCIHI_DAD();
                case eFileCreateType.eSubmitCIHISDS:
                case eFileCreateType.eSubmitShortCIHISDS:
                    return new cBatchCheckSubmitCIHI_SDS();
                case eFileCreateType.eCorrectCIHISDS:
                case eFileCreateType.eCorrectShortCIHISDS:
                    return new cBatchCheckCorrectCIHI_SDS();
                case eFileCreateType.eDeleteCIHISDS:
                case eFileCreateType.eDeleteShortCIHISDS:
                    return new cBatchCheckDeleteCIHI_SDS();
                case eFileCreateType.eSubmitCIHINACRS0:
                    return new cBatchCheckSubmitCIHI_NACRS0();
                case eFileCreateType.eCorrectCIHINACRS0:
                    return new cBatchCheckCorrectCIHI_NACRS0();
                case eFileCreateType.eSubmitCIHINACRS1:
                    return new cBatchCheckSubmitCIHI_NACRS1();
                case eFileCreateType.eCorrectCIHINACRS1:
                    return new cBatchCheckCorrectCIHI_NACRS1();
                case eFileCreateType.eSubmitCIHINACRS2:
                    return new cBatchCheckSubmitCIHI_NACRS2();
                case eFileCreateType.eCorrectCIHINACRS2:
                    return new cBatchCheckCorrectCIHI_NACRS2();
                case eFileCreateType.eSubmitCIHINACRS3:
                    return new cBatchCheckSubmitCIHI_NACRS3();
                case eFileCreateType.eCorrectCIHINACRS3:
                    return new cBatchCheckCorrectCIHI_NACRS3();
                case eFileCreateType.eSubmitCIHICJRR_Hip:
                    return new cBatchCheckInsertUpdateCIHI_CJRR_Hip();
                case eFileCreateType.eSubmitCIHICJRR_Knee:
                    return new cBatchCheckInsertUpdateCIHI_CJRR_Knee();
                case eFileCreateType.eSubmitCIHINRS:
                    return new cBatchCheckCIHI_VALREFEN();
                case eFileCreateType.eSubmitCIHICCRS_ICD10:
                    return new cBatchCheckCIHI_CCRS();
                case eFileCreateType.eSubmitCIHIMHRS:
                    return new cBatchCheckCIHI_MHRS();
                // Callers must handle null, which means this file type has no lock check.
                default:
                    return null;
            }
        }
    }
}
