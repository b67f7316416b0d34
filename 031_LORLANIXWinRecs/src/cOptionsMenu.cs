/*
 * Builds the options menu entries for maintenance screens, showing each one only when the user's
 * profile grants access. Execute stores the caller's click handler and then Build calls five
 * builders in a fixed order. Each builder reads one access element from the profile, upper-cases
 * it and compares it to the allowed letters. A builder that finds no match returns null, so the
 * list always has five positions, some of which may be null. Granted items carry their work type
 * in Tag and share the one handler.
 */
using System;
using System.Collections.Generic;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal class cOptionsMenu
    {
        /// <summary>
        /// Set by Execute and attached to each item by CreateMenu, so it must be assigned before
        /// Build runs.
        /// </summary>
        private SmartItemClickEventHandler MenuClickEvent { get; set; }

        public cOptionsMenu(IProfile profile)
        {
            Profile = profile;
        }

        private IProfile Profile { get; set; }

        public List<MenuItem> Execute(SmartItemClickEventHandler eventHandler)
        {
            MenuClickEvent = eventHandler;
            return Build();
        }

        private List<MenuItem> Build()
        {
            return new List<MenuItem>
            { 
                BuildUserProfileMenu(),
                BuildControlFileMenu(),
                BuildRegionalProfileMenu(),
                BuildHospitalProfileMenu(),
                BuildInstitutionProfileMenu()
            };
        }

        private MenuItem BuildUserProfileMenu()
        {
            // Upper-casing makes the check case-insensitive, so "r" passes like "R". Only this
            // menu also accepts "A". A null element would throw from ToUpper before any
            // comparison.
            if (Profile.GetProfileElement(eProfileElement.AccessUserProfile).ToUpper() == "R"
                || Profile.GetProfileElement(eProfileElement.AccessUserProfile).ToUpper() == "A"
                || Profile.GetProfileElement(eProfileElement.AccessUserProfile).ToUpper() == "F")
            {
                return CreateMenu("User Profile", eMaintenanceWorkType.UserProfile);
            }

            // Returning null keeps this slot in Build's list instead of dropping it, so callers
            // must skip nulls.
            return null;
        }

        private MenuItem BuildControlFileMenu()
        {
            if (Profile.GetProfileElement(eProfileElement.AccessControlFileMaintenance).ToUpper() == "R"
                || Profile.GetProfileElement(eProfileElement.AccessControlFileMaintenance).ToUpper() == "F")
            {
                return CreateMenu("Control File", eMaintenanceWorkType.ControlFile);
            }

            return null;
        }

        private MenuItem BuildRegionalProfileMenu()
        {
            if (Profile.GetProfileElement(eProfileElement.AccessRegionalProfile).ToUpper() == "R"
                || Profile.GetProfileElement(eProfileElement.AccessRegionalProfile).ToUpper() == "F")
            {
                return CreateMenu("Regional Profile", eMaintenanceWorkType.RegionProfile);
            }

            return null;
        }

        private MenuItem BuildHospitalProfileMenu()
        {
            if (Profile.GetProfileElement(eProfileElement.AccessHospitalProfile).ToUpper() == "R"
                || Profile.GetProfileElement(eProfileElement.AccessHospitalProfile).ToUpper() == "F")
            {
                return CreateMenu("Hospital Profile", eMaintenanceWorkType.HospitalProfile);
            }

            return null;
        }

        private MenuItem BuildInstitutionProfileMenu()
        {
            if (Profile.GetProfileElement(eProfileElement.AccessInstitutionProfile).ToUpper() == "R"
                || Profile.GetProfileElement(eProfileElement.AccessInstitutionProfile).ToUpper() == "F")
            {
                return CreateMenu("Institution Profile", eMaintenanceWorkType.InstitutionProfile);
            }

            return null;
        }

        private MenuItem CreateMenu(string text, eMaintenanceWorkType maintenanceWorkType)
        {
            var retVal = new MenuItem(text);

            // Tag lets the shared click handler tell which maintenance type was chosen.
            retVal.Tag = maintenanceWorkType;
            retVal.Click += MenuClickEvent;

            return retVal;
        }
    }
}
