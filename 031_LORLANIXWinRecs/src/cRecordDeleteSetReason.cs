using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Prompts for a delete reason when the profile asks for one; returns whether the user supplied
    /// it.
    /// </summary>
    internal static class cRecordDeleteSetReason
    {
        public static bool Execute(IModule module)
        {
            if(null == module) return false;

            string deleteReasonOption = module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DeleteReasonOption);

            // An empty option or "N" means no reason is required.
            if(string.IsNullOrEmpty(deleteReasonOption) || deleteReasonOption == "N")
            {
                return true;
            }

            eModuleType moduleType = module.ModuleElement.ModuleType;
            bool isRISIVANotNotSubmittedError = false;

            // Only the listed module types are prompted; all other types skip the prompt and
            // return true.
            switch (moduleType)
            {
                case eModuleType.BaseRecord:
                case eModuleType.SNSRecord:
                case eModuleType.RAIHCA:
                case eModuleType.NACRS:
                case eModuleType.SCC:
                case eModuleType.RPM:
                case eModuleType.eMAIL:
                case eModuleType.SNSPALMS:
                case eModuleType.CHCA:
                case eModuleType.eMARS:
                case eModuleType.eRAP2:
                case eModuleType.ISARHC:
                case eModuleType.ASPHERE:
                case eModuleType.Clinic:
                case eModuleType.CCRS:
                case eModuleType.CCRSReview:
                isRISIVANotNotSubmittedError = true;
                    break;
            }

            if(isRISIVANotNotSubmittedError)
            {
                fDeleteReason window = new fDeleteReason(module);
                window.DeleteReasonOption = deleteReasonOption;
                window.ShowDialog();

                // A cancelled dialog returns false, which stops the delete.
                return window.IsUpdated;

            }
            return true;
        }
    }
}
