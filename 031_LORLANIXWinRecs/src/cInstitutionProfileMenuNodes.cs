/*
 * Supplies the menu items for the institution profile maintenance screen. LoadMaintenanceMenuItems
 * builds five items through cCreateMaintenanceSmartItem, each with a null first argument, the name
 * of a work-area type, a caption and that type, listed in the order they are added. Each of these
 * types has a case in cInstitutionProfileElements.GetWorkAreaType.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    internal class cInstitutionProfileMenuNodes : IMaintenanceMenuNodes
    {
        public cInstitutionProfileMenuNodes(ICoreController coreController)
        {
            CoreController = coreController;
        }

        private ICoreController CoreController { get; set; }

        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            return new List<SmartItem>()
            {
                 cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.InstitutionLookUp.ToString(),"Look Up", eMaintenanceWorkAreaType.InstitutionLookUp)
                ,cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.InstitutionSettings.ToString(),"Settings", eMaintenanceWorkAreaType.InstitutionSettings)
                ,cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.InstitutionFilePath.ToString(),"File Path", eMaintenanceWorkAreaType.InstitutionFilePath)
                ,cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.InstitutionSubmission.ToString(),"Submission", eMaintenanceWorkAreaType.InstitutionSubmission)
                ,cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.InstitutionBasicOption.ToString(),"Basic Option", eMaintenanceWorkAreaType.InstitutionBasicOption)
            };
        }

        
        /// <summary>
        /// Returns the Module Settings node only when it comes back with child items, and null
        /// otherwise.
        /// </summary>
        private SmartItem BuildModuleSettingsNode()
        {
            SmartItem smartItemModuleSettings = cCreateMaintenanceSmartItem.Execute(null, "Module", "Module Settings", eMaintenanceWorkAreaType.None);
            if (smartItemModuleSettings.Items.Count > 0)
            {
                return smartItemModuleSettings;
            }
            return null;
        }
    }
}
