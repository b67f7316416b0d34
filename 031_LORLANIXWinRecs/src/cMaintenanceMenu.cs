using System.Collections.Generic;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Builds the root items of the maintenance menu bar, showing each item only where the user's
    /// profile allows it.
    /// </summary>
    internal class cMaintenanceMenu
    {
        private SmartItemClickEventHandler MenuClickEvent { get; set; }

        public cMaintenanceMenu(IProfile profile)
        {
            Profile = profile;
        }

        private IProfile Profile { get; set; }

        public List<MenuItem> Execute(SmartItemClickEventHandler eventHandler)
        {
            MenuClickEvent = eventHandler;
            return Build();
        }

        // Returns a list of MenuItems that are to be part of the Maintenance MenuBar's Root Menu.
        // Each of the MenuItem built in here will be cast as a Root MenuItem in the MenuBar's Root Menu.
        // Only the Root MenuItems will have the click event to open up the maintenance area and thoser
        // Menu Items need to have a Tag value that has an acceptable Maintenance Work Type as defined in 
        // the eMaintenanceWorkTypeEnum.
        private List<MenuItem> Build()
        {
            // Build methods return null when access is denied, so this list can hold null entries
            // that the caller must skip.
            return new List<MenuItem>
            {
                BuildLookUpCodeMaintenanceMenu(),
                BuildProviderMaintenanceMenu(),
                BuildProjectMaintenanceMenu(),
                BuildReportMaintenanceMenu(),
                BuildAutoBatchMaintenanceMenu()
            };
        }

        private MenuItem BuildLookUpCodeMaintenanceMenu()
        {
            // Either R or F, in any case, shows the menu; any other value, including empty, hides
            // it.
            if (Profile.GetProfileElement(eProfileElement.AccessLookUpMaintenance).ToUpper() == "R" || Profile.GetProfileElement(eProfileElement.AccessLookUpMaintenance).ToUpper() == "F")
            {
                return CreateMenu("Look Up Code Maintenance", eMaintenanceWorkType.LookUp);
            }
            return null;
        }

        private MenuItem BuildProviderMaintenanceMenu()
        {
            if (Profile.GetProfileElement(eProfileElement.AccessProviderMaintenance).ToUpper() == "R" || Profile.GetProfileElement(eProfileElement.AccessProviderMaintenance).ToUpper() == "F")
            {
                return CreateMenu("Provider Maintenance", eMaintenanceWorkType.Provider);
            }
            return null;
        }

        private MenuItem BuildProjectMaintenanceMenu()
        {
            if (Profile.GetProfileElement(eProfileElement.AccessProjectMaintenance).ToUpper() == "R" || Profile.GetProfileElement(eProfileElement.AccessProjectMaintenance).ToUpper() == "F")
            {
                return CreateMenu("Project Maintenance", eMaintenanceWorkType.Project);
            }
            return null;
        }

        private MenuItem BuildReportMaintenanceMenu()
        {
            // Needs both report functions set to Y and lookup security of R or F.
            if (Profile.GetProfileElement(eProfileElement.ReportFunctions).ToUpper() == "Y")
            {
                if (Profile.GetProfileElement(eProfileElement.AccessLookUpMaintenance).ToUpper() == "R" || Profile.GetProfileElement(eProfileElement.AccessLookUpMaintenance).ToUpper() == "F")
                {
                    return CreateMenu("Report Maintenance", eMaintenanceWorkType.Reports);
                }
            }
            return null;
        }

        private MenuItem BuildAutoBatchMaintenanceMenu()
        {
            // No profile check, so every user sees this item.
            return CreateMenu("Auto Batch Interface Maintenance", eMaintenanceWorkType.AutoBatch);
        }

        private MenuItem CreateMenu(string text, eMaintenanceWorkType maintenanceWorkType)
        {
            var menuItem = new MenuItem(text);
            // The work type is kept in the Tag so that the shared click handler knows which
            // maintenance area to open.
            menuItem.Tag = maintenanceWorkType;
            // The handler passed to Execute must be set before Build runs; a null handler leaves
            // the item with no click event.
            menuItem.Click += MenuClickEvent;

            return menuItem;
        }
    }
}
