using LORLANIX.ClassInterfaces;
using System.Collections.Generic;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Validates the date fields of a regional profile record by passing each check to
    /// cMaintenanceStandardRules, so the rules match other maintenance screens.
    /// </summary>
    public class cRegionalProfileValidate : IMaintenanceValidate
    {
        internal cRegionalProfileValidate(ICoreController coreController, IMaintenanceElements maintenanceElements)
        {
            CoreController = coreController;
            MaintenanceElements = maintenanceElements;
        }
        private ICoreController CoreController { get; set; }
        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// Validation
        /// </summary>
        public cMaintenanceMessages Validation()
        {
            cMaintenanceMessages rslt = new cMaintenanceMessages();
            // Element keys "ValidFrom" and "ValidTo" must exist in MaintenanceElements; the first
            // argument names the control a resulting message points to.
            rslt.Include(cMaintenanceStandardRules.vCheckValidFromDate("mibValidFrom", MaintenanceElements["ValidFrom"]));
            rslt.Include(cMaintenanceStandardRules.vCheckValidToDate("mibValidTo", MaintenanceElements["ValidTo"]));
            // The ordering check is reported against the from-date control, and it runs even when
            // either date has already failed its own check.
            rslt.Include(cMaintenanceStandardRules.vCheckBeforeValidToDate("mibValidFrom", MaintenanceElements["ValidFrom"], MaintenanceElements["ValidTo"]));
            // Holds one entry per check; an empty collection means the record passed all three
            // date checks.
            return rslt;
        }
        /// <summary>
        /// Validate From Date - always calling the cMaintenanceStandardRules
        /// </summary>
        /// <param name="controlName">name of control</param>
        /// <param name="value">value</param>
        /// <returns>Validations</returns>
        public cMaintenanceMessage vCheckValidFromDate(string controlName, string value)
        {
            return cMaintenanceStandardRules.vCheckValidFromDate(controlName, value);
        }
        /// <summary>
        /// Validate To Date - always calling the cMaintenanceStandardRules
        /// </summary>
        /// <param name="controlName">Name of Control to validate</param>
        /// <param name="value">value within the control</param>
        /// <returns>List of validations</returns>
        public cMaintenanceMessage vCheckValidToDate(string controlName, string value)
        {
            return cMaintenanceStandardRules.vCheckValidToDate(controlName, value);
        }
        /// <summary>
        /// Validate both From and To dates
        /// </summary>
        /// <param name="controlName">name of control</param>
        /// <param name="value">value</param>
        /// <param name="value2">second value to compare</param>
        /// <returns>validations after comparison</returns>
        public cMaintenanceMessage vCheckBeforeValidToDate(string controlName, string value, string value2)
        {
            return cMaintenanceStandardRules.vCheckBeforeValidToDate(controlName, value, value2);
        }
        /// <summary>
        /// Validate the province number
        /// </summary>
        public cMaintenanceMessage vCheckProvinceNumber(string controlName, string value)
        {
            return cMaintenanceStandardRules.vCheckProvinceNumber(controlName, value);
        }
    }
}
