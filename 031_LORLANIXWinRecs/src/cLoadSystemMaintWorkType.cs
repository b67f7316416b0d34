namespace LORLANIX.WinRecs
{
    internal static class cLoadSystemMaintWorkType
    {
        public static void Execute(LORLANIX.ClassInterfaces.ICoreController coreController, eMaintenanceWorkType maintenanceWorkType)
        {
            // A work type with no case here leaves this null, and the launch below still runs with
            // it.
            IMaintenanceElements oWorkElements = null;

            switch (maintenanceWorkType)
            {
                // Look Up Table Maintenance
                case eMaintenanceWorkType.LookUp:
                    oWorkElements = new cMaintLookUpElements(coreController);
                    break;

                // Provider Maintenance
                case eMaintenanceWorkType.Provider:
                    oWorkElements = new cProviderMaintenanceElements(coreController);
                    break;

                // Project Maintenance
                case eMaintenanceWorkType.Project:
                    oWorkElements = new cProjectMaintenanceElements(coreController);
                    break;

                // Reports Maintenance
                case eMaintenanceWorkType.Reports:
                    oWorkElements = new cReportMaintenanceElements(coreController);
                    break;

                // Auto Batch Maintenance
                case eMaintenanceWorkType.AutoBatch:
                    oWorkElements = new cAutoBatchMaintenanceElements(coreController);
                    break;
            }

            // The two-argument launch passes no maintenance settings, and it blocks until the
            // modal window closes.
            MaintenanceWorkType oMaintWorkType = new MaintenanceWorkType(maintenanceWorkType, oWorkElements);
            cLaunchMaintenanceWindow.Execute(coreController, oMaintWorkType);
        }
    }
}
