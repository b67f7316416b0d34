using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cShowMaintenanceProfileLinks
    {
        /// <summary>
        /// Show Mainteanance Profile Links form for parent maintenance form
        /// </summary>
        /// <param name="maintenanceElements"></param>
        public static void Execute(IMaintenanceElements maintenanceElements)
        {
            if (maintenanceElements == null) { return; }

            // The record state is taken from the elements themselves.
            cShowMaintenanceProfileLinks.Execute(maintenanceElements.RecordState,  maintenanceElements);

        }

        /// <summary>
        /// Show Mainteanance Profile Links form for parent maintenance form
        /// </summary>
        /// <param name="recordState"></param>
        /// <param name="maintenanceElements"></param>
        public static void Execute(eMaintRecordState recordState, IMaintenanceElements maintenanceElements)
        {
            if (maintenanceElements == null) { return; }
            // The dialog is modal, so this call returns only after the links form closes.
            fMaintenanceProfileLinks profileLinks = new fMaintenanceProfileLinks(recordState, maintenanceElements);
            profileLinks.ShowDialog();
        }

        /// <summary>
        /// Show Mainteanance Profile Links form for parent maintenance form
        /// </summary>
        /// <param name="recordState"></param>
        /// <param name="coreController"></param>
        /// <param name="regionLinks"></param>
        /// <param name="hospitalLinks"></param>
        public static void Execute(eMaintRecordState recordState, ICoreController coreController, cMaintenanceProfileLinks regionLinks, cMaintenanceProfileLinks hospitalLinks)
        {
            // Only the controller is checked here. The region and hospital links are passed to the
            // form as given, even when they are null.
            if (coreController == null) { return; }
            fMaintenanceProfileLinks profileLinks = new fMaintenanceProfileLinks(recordState, coreController, regionLinks, hospitalLinks);
            profileLinks.ShowDialog();

           

        }

    }
}
