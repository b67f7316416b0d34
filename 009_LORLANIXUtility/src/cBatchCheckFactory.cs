/*
 * Chooses the batch-check implementation for the file-create type stored in the file settings. The
 * setting is parsed into eFileCreateType and switched on, and each matching case constructs a new
 * checker. Callers then use Check or List on the returned IBatchCheck. Types with no case give no
 * checker.
 */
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
            // fileSettings is indexed without a null test, so it must be non-null here, unlike
            // inside the checkers. eFileCreateType.None is passed as the fallback value.
            eFileCreateType fileCreateType = cCommonMethods.ParseEnum(fileSettings[eFileSetting.FileCreateType], eFileCreateType.None);
            switch (fileCreateType)
            {
                // The CIHI and MADE variants of each DAD and SDS action share one checker, so both
                // get the same SQL filters.
                case eFileCreateType.DAD_CIHI_Submit:
                case eFileCreateType.MADE_DAD_Submit:
                    return new cBatchCheckSubmitCIHI_DAD();
                case eFileCreateType.DAD_CIHI_Correct:
                case eFileCreateType.MADE_DAD_Correct:
                    return new cBatchCheckCorrectCIHI_DAD();
                case eFileCreateType.DAD_CIHI_Delete:
                case eFileCreateType.MADE_DAD_Delete:
                    return new cBatchCheckDeleteCIHI_DAD();
                case eFileCreateType.SDS_CIHI_Submit:
                case eFileCreateType.MADE_SDS_Submit:
                    return new cBatchCheckSubmitCIHI_SDS();
                case eFileCreateType.SDS_CIHI_Correct:
                case eFileCreateType.MADE_SDS_Correct:
                    return new cBatchCheckCorrectCIHI_SDS();
                case eFileCreateType.SDS_CIHI_Delete:
                case eFileCreateType.MADE_SDS_Delete:
                    return new cBatchCheckDeleteCIHI_SDS();
                // Each NACRS group (0 to 3) has its own Submit class and its own Correct class.
                case eFileCreateType.NACRS0_CIHI_Submit:
                    return new cBatchCheckSubmitCIHI_NACRS0();
                // A CorrectDelete type maps to the Correct checker alone, so one class covers both
                // actions for that group.
                case eFileCreateType.NACRS0_CIHI_CorrectDelete:
                    return new cBatchCheckCorrectCIHI_NACRS0();
                case eFileCreateType.NACRS1_CIHI_Submit:
                    return new cBatchCheckSubmitCIHI_NACRS1();
                case eFileCreateType.NACRS1_CIHI_CorrectDelete:
                    return new cBatchCheckCorrectCIHI_NACRS1();
                case eFileCreateType.NACRS2_CIHI_Submit:
                    return new cBatchCheckSubmitCIHI_NACRS2();
                case eFileCreateType.NACRS2_CIHI_CorrectDelete:
                    return new cBatchCheckCorrectCIHI_NACRS2();
                case eFileCreateType.NACRS3_CIHI_Submit:
                    return new cBatchCheckSubmitCIHI_NACRS3();
                case eFileCreateType.NACRS3_CIHI_CorrectDelete:
                    return new cBatchCheckCorrectCIHI_NACRS3();
                case eFileCreateType.CJRRH_CIHI_InsertUpdate:
                    return new cBatchCheckInsertUpdateCIHI_CJRR_Hip();
                case eFileCreateType.CJRRK_CIHI_InsertUpdate:
                    return new cBatchCheckInsertUpdateCIHI_CJRR_Knee();
                // VALREFEN, CCRS and MHRS each have a single file type and one checker.
                case eFileCreateType.VALREFEN_CIHI_File:
                    return new cBatchCheckCIHI_VALREFEN();
                case eFileCreateType.CCRS_CIHI_File:
                    return new cBatchCheckCIHI_CCRS();
                case eFileCreateType.MHRS_CIHI_File:
                    return new cBatchCheckCIHI_MHRS();
                // None and any type without a case give null, so callers must test the result
                // before calling Check or List.
                default:
                    return null;
            }
        }
    }
}
