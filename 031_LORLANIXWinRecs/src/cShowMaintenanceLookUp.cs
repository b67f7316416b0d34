using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Controls the logic behind the maintenance look up function.
    /// </summary>
    internal static class cShowMaintenanceLookUp
    {
        /// <summary>
        /// Controls the logic behind the maintenance look up function.
        /// </summary>
        /// <param name="coreControlDetail">Supplies core control functionality supporting security and user data.</param>
        /// <param name="maintenanceInputProperty">Supplies the define LookUp table name.</param>
        /// <param name="criteria">Supplies optional search criteria which on the Search Results form is to match the result SelectKey.</param>
        /// <returns>A <see cref="cMaintenanceInputResult"/> object containing the select value when required to be sable to retrieve it, otherwise null.</returns>
        public static string Execute(ICoreControlDetail coreControlDetail, cMaintenanceInputProperty maintenanceInputProperty, string criteria)
        {
            // Only required for the following types
            if (maintenanceInputProperty.MaintenanceInputDataType != eMaintenanceInputDataType.LookSystem &&
                maintenanceInputProperty.MaintenanceInputDataType != eMaintenanceInputDataType.LookValidation &&
                maintenanceInputProperty.MaintenanceInputDataType != eMaintenanceInputDataType.ComboSystem &&
                maintenanceInputProperty.MaintenanceInputDataType != eMaintenanceInputDataType.ComboValidation &&
                maintenanceInputProperty.MaintenanceInputDataType != eMaintenanceInputDataType.LookChart)
            {
                // "0" means this input type has no look-up. It is kept apart from "-1", which
                // means the search found nothing.
                return "0" ;
            }

            fQueryResults form;

            form = new fQueryResults(coreControlDetail, new cMaintenanceInputQuerySearch(coreControlDetail, maintenanceInputProperty, criteria), false, true);
            // One match returns its value at once, and several matches let the user pick one. If
            // the dialog is closed with no selection, QueryResult may be null and reading
            // SelectValue would throw.
            switch (form.SearchCount)
            {
                case 1:
                    return form.QueryResult.SelectValue;

                case -1:
                case 0:
                    return "-1";

                default:
                    form.ShowDialog();
                    return  form.QueryResult.SelectValue;
            }
        }

    }
}
