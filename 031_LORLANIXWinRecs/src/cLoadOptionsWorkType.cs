namespace LORLANIX.WinRecs
{
    internal static class cLoadOptionsWorkType
    {
        public static void Execute(LORLANIX.ClassInterfaces.ICoreController coreController, eMaintenanceWorkType maintenanceWorkType)
        {
            // A work type not listed in the switch keeps this null, and the launch still runs with
            // null elements.
            IMaintenanceElements oWorkElements = null;

            switch (maintenanceWorkType)
            {
                case eMaintenanceWorkType.RegionProfile:
                    oWorkElements = new cRegionalProfileElements(coreController);
                    break;

                case eMaintenanceWorkType.HospitalProfile:
                    oWorkElements = new cHospitalProfileElements(coreController);
                    break;

                // Institution Profile
                case eMaintenanceWorkType.InstitutionProfile:
                    oWorkElements = new cInstitutionProfileElements(coreController);
                    break;

                case eMaintenanceWorkType.UserProfile:
                    oWorkElements = new cUserProfileElements(coreController);
                    break;

                case eMaintenanceWorkType.ControlFile:
                    fControlFile oControlFile = new fControlFile(coreController);
                    oControlFile.ShowDialog();
                    // return rather than break, so neither the MaintenanceWorkType wrapper nor the
                    // fMaintenance window is created for the control file.
                    return;
            }

            // The enum value and the elements are stored together, so the window receives both the
            // kind of work and the object that provides it.
            MaintenanceWorkType oMaintWorkType = new MaintenanceWorkType(maintenanceWorkType, oWorkElements);
            cLaunchMaintenanceWindow.Execute(coreController, oMaintWorkType);
        }
    }
}
