/*
 * Asks for a delete reason when the PromptDeleteReason profile option calls for one, and reports
 * whether the delete may go ahead.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordDeleteSetReason
    {
        public static bool Execute(IModule module)
        {
            if(null == module) return false;

            string deleteReasonOption = module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptDeleteReason);

            // A null, empty or "N" option skips the prompt and allows the delete; any other value
            // is passed to the window.
            if(string.IsNullOrEmpty(deleteReasonOption) || deleteReasonOption == "N")
            {
                return true;
            }

            eModuleType moduleType = module.ModuleElement.ModuleType;
            bool isRISIVANotNotSubmittedError = false;

            // Only the listed module types show the prompt; any other type allows the delete
            // without it.
            switch (moduleType)
            {
                case eModuleType.CPI:
                case eModuleType.DAD:
                case eModuleType.SDS:
                case eModuleType.NACRS:
                case eModuleType.CJRRH:
                case eModuleType.CJRRK:
                case eModuleType.VALREFEN:
                case eModuleType.DEF:
                case eModuleType.MHRS:
                case eModuleType.ZENVAFEN:
                case eModuleType.OCAN:
                case eModuleType.IRRS:
                case eModuleType.VOL:
                case eModuleType.VHIST:
                case eModuleType.CCRS:
                case eModuleType.ROI:
                isRISIVANotNotSubmittedError = true;
                    break;
            }

            if(isRISIVANotNotSubmittedError)
            {
                fDeleteReason window = new fDeleteReason(module);
                window.DeleteReasonOption = deleteReasonOption;
                window.ShowDialog();

                // The delete goes ahead only if the window reports IsUpdated.
                return window.IsUpdated;

            }
            return true;
        }
    }
}
