/*
 * Builds the menu entries for the provider maintenance screen, one SmartItem per work area. Each
 * entry comes from cCreateMaintenanceSmartItem.Execute, which is given the work-area enum's name
 * as its key, a display caption and the enum value. The controller passed to the constructor
 * supplies the current user's module permissions. Those permissions decide whether the Chart
 * Deficiency and Cancer Care entries appear; the other six entries are added on every call.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    class cProviderMaintenanceMenuNodes : IMaintenanceMenuNodes
    {
        public cProviderMaintenanceMenuNodes(ICoreController coreController)
        {
            CoreController = coreController;
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// The list is rebuilt on every call, and its order is the menu order: Information and
        /// Demographic, then the two permission-gated entries, then Others, Services,
        /// Unavailability and Notes.
        /// </summary>
        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            var newMenuItemList = new List<SmartItem>();
            newMenuItemList.Add(cCreateMaintenanceSmartItem.Execute(null,
                    eMaintenanceWorkAreaType.ProviderInformation.ToString(), "Information",
                    eMaintenanceWorkAreaType.ProviderInformation));
            newMenuItemList.Add(cCreateMaintenanceSmartItem.Execute(null,
                eMaintenanceWorkAreaType.ProviderDemographic.ToString(),
                "Demographic", eMaintenanceWorkAreaType.ProviderDemographic));

            // Any Read access level on the ChartDeficiency module other than No adds the Chart
            // Deficiency entry, so a user with No sees seven entries instead of eight.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read]
                != eOperationAccess.No)
            {
                newMenuItemList.Add(cCreateMaintenanceSmartItem.Execute(null,
                    eMaintenanceWorkAreaType.ProviderDeficiency.ToString(),
                    "Chart Deficiency", eMaintenanceWorkAreaType.ProviderDeficiency));
            }
            // This check is separate from the one above and reads the CancerSurgical module's Read
            // access. A user with Read on only one of the two modules therefore gets only that
            // module's entry.
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CancerSurgical][eOperation.Read]
                != eOperationAccess.No)
            {
                newMenuItemList.Add(cCreateMaintenanceSmartItem.Execute(null,
                      eMaintenanceWorkAreaType.ProviderCancerCare.ToString(), "Cancer Care",
                      eMaintenanceWorkAreaType.ProviderCancerCare));
            }
            // These last four entries do not depend on permissions and always follow any gated
            // entries.
            newMenuItemList.Add(cCreateMaintenanceSmartItem.Execute(null,
                    eMaintenanceWorkAreaType.ProviderOthers.ToString(), "Others",
                    eMaintenanceWorkAreaType.ProviderOthers));
            newMenuItemList.Add(cCreateMaintenanceSmartItem.Execute(null,
                eMaintenanceWorkAreaType.ProviderServices.ToString(), "Services",
                eMaintenanceWorkAreaType.ProviderServices));
            newMenuItemList.Add(cCreateMaintenanceSmartItem.Execute(null,
                    eMaintenanceWorkAreaType.ProviderUnavailable.ToString(), "Unavailability",
                    eMaintenanceWorkAreaType.ProviderUnavailable));
            newMenuItemList.Add(cCreateMaintenanceSmartItem.Execute(null,
                    eMaintenanceWorkAreaType.ProviderNotes.ToString(), "Notes",
                    eMaintenanceWorkAreaType.ProviderNotes));
            return newMenuItemList;
        }
    }
}
