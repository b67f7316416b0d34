namespace LORLANIX.WinRecs
{
    internal static class cLaunchMaintenanceWindow
    {
        public static void Execute(LORLANIX.ClassInterfaces.ICoreController coreController, IMaintenanceWorkType maintenanceWorkType)
        {
            Execute(coreController, maintenanceWorkType, null);
        }

        public static void Execute(LORLANIX.ClassInterfaces.ICoreController coreController, IMaintenanceWorkType maintenanceWorkType, IMaintenanceSettings maintenanceSettings)
        {
            if (maintenanceWorkType != null)
            {
                fMaintenance oMaint = new fMaintenance(coreController, maintenanceWorkType, maintenanceSettings);
                // ShowDialog blocks until the user closes the window, so the caller carries on
                // only after that.
                oMaint.ShowDialog();
            }
        }
    }
}
