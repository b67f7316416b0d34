/*
 * Builds the maintenance menu for the regional profile as a list of SmartItem nodes, each tied to
 * a work area type. Some nodes depend on the current user: the privacy message node appears only
 * for admins. The "Module Options" group holds one child per module the user may read, plus a 3-M
 * node when the CD key allows it.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    internal class cRegionalProfileMenuNodes : IMaintenanceMenuNodes
    {
        //
        private ICoreController CoreController { get; set; }
        //
        public cRegionalProfileMenuNodes(ICoreController coreController)
        {
            CoreController = coreController;
        }
        //
        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            // Items are added in display order; the module group goes fourth, between the file
            // options and the account nodes.
            List<SmartItem> items = new List<SmartItem>();
            items.Add(cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.RegionLookUp.ToString(), "Look Up Values", eMaintenanceWorkAreaType.RegionLookUp));
            items.Add(cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.RegionElementSystem.ToString(), "System-Wide Options", eMaintenanceWorkAreaType.RegionElementSystem));
            items.Add(cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.RegionElementFile.ToString(), "System Files and Folders", eMaintenanceWorkAreaType.RegionElementFile));
            // BuildModuleSettingsNode returns null when no module child qualifies, and List.Add
            // then stores that null in the fourth slot.
            items.Add(BuildModuleSettingsNode());
            items.Add(cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.GlobalElementAccount.ToString(), "Global Account Access", eMaintenanceWorkAreaType.GlobalElementAccount)); 
            items.Add(cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.RegionElementAccount.ToString(), "User Account Access", eMaintenanceWorkAreaType.RegionElementAccount));
            // Only users whose profile has IsAdmin set to YES see the privacy message node.
            if(CoreController.CoreControlDetail.User.UserProfile.IsAdmin == eIsAdmin.YES)
            {
                items.Add(cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.RegionPrivacyMessage.ToString(), "Privacy Message", eMaintenanceWorkAreaType.RegionPrivacyMessage));
            }
            return items;
        }
        //
        private SmartItem BuildModuleSettingsNode()
        {
            // The group node has type None, so it only holds the module children below it.
            SmartItem item = cCreateMaintenanceSmartItem.Execute(null, "Module", "Module Options", eMaintenanceWorkAreaType.None);
            // build sub nodes
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CentralPatientIndex][eOperation.Read] != eOperationAccess.No)
            {
                // Each child is created with item as its parent, so the return value is discarded.
                // A module gets a child unless the user's read access to it is No.
                _ = cCreateMaintenanceSmartItem.Execute(item, eMaintenanceWorkAreaType.RegionElementCPI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCPI], eMaintenanceWorkAreaType.RegionElementCPI);
            }
            if(CoreController.CoreControlDetail.UserModuleOperations[eModuleID.Volumes][eOperation.Read] != eOperationAccess.No)
            {
                _ = cCreateMaintenanceSmartItem.Execute(item, eMaintenanceWorkAreaType.RegionElementVOL.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVOL], eMaintenanceWorkAreaType.RegionElementVOL);
            }
            if(CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] != eOperationAccess.No)
            {
                _ = cCreateMaintenanceSmartItem.Execute(item, eMaintenanceWorkAreaType.RegionElementLOC.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleLOC], eMaintenanceWorkAreaType.RegionElementLOC);
            }
            if(CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] != eOperationAccess.No)
            {
                _ = cCreateMaintenanceSmartItem.Execute(item, eMaintenanceWorkAreaType.RegionElementDEF.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDEF], eMaintenanceWorkAreaType.RegionElementDEF);
            }
            if(CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] != eOperationAccess.No)
            {
                _ = cCreateMaintenanceSmartItem.Execute(item, eMaintenanceWorkAreaType.RegionElementROI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleROI], eMaintenanceWorkAreaType.RegionElementROI);
            }
            // The 3-M node depends on the CD key permission rather than on module read access.
            if(CoreController.CoreControlDetail.Profile.ProfileCDKey.CodeFinder3M != eCDKeyPermission.NONE)
            {
                _ = cCreateMaintenanceSmartItem.Execute(item, eMaintenanceWorkAreaType.RegionElement3M.ToString(), "3-M CodeFinder Options", eMaintenanceWorkAreaType.RegionElement3M);
            }
            // A group with no children is dropped, so the caller receives null instead of an empty
            // "Module Options" node.
            if (item.Items.Count > 0)
            {
                return item;
            }
            //else
            return null;
        }
    }
}
