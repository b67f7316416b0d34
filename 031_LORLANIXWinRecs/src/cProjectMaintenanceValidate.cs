/*
 * Checks the project maintenance form. Validation reads the ValidFrom, ValidTo and UserCode values
 * from the maintenance elements, runs the standard rules on them and gathers every result into one
 * cMaintenanceMessages. The public v* methods pass their arguments unchanged to the same standard
 * rules.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    public class cProjectMaintenanceValidate : IMaintenanceValidate
    {
        internal cProjectMaintenanceValidate(ICoreController coreController, IMaintenanceElements maintenanceElements)
        {
            this.CoreController = coreController;
            this.MaintenanceElements = maintenanceElements;
        }

        private ICoreController CoreController { get; set; }

        private IMaintenanceElements MaintenanceElements { get; set; }

        public cMaintenanceMessages Validation()
        {
            var messages = new cMaintenanceMessages();

            // The first argument names the form control that a message is tied to; the indexer key
            // names the element value being checked.
            messages.Include(cMaintenanceStandardRules.vCheckValidFromDate("mibValidFrom", this.MaintenanceElements["ValidFrom"]));
            messages.Include(cMaintenanceStandardRules.vCheckValidToDate("mibValidTo", this.MaintenanceElements["ValidTo"]));
            // Compares both dates, but any message it produces is tied to the ValidFrom control.
            messages.Include(cMaintenanceStandardRules.vCheckBeforeValidToDate("mibValidFrom", this.MaintenanceElements["ValidFrom"], this.MaintenanceElements["ValidTo"]));
            messages.Include(cMaintenanceStandardRules.vUserDisplayCode("mibUserDisplayCode", this.MaintenanceElements["UserCode"]));

            return messages;
        }

        /// <summary>
        /// This method and the three after it forward to cMaintenanceStandardRules with the same
        /// arguments, so a single-field check gives the same result as the matching step in
        /// Validation.
        /// </summary>
        public cMaintenanceMessage vCheckValidFromDate(string controlName, String value)
        {
            return cMaintenanceStandardRules.vCheckValidFromDate(controlName, value);
        }

        public cMaintenanceMessage vCheckValidToDate(string controlName, String value)
        {
            return cMaintenanceStandardRules.vCheckValidToDate(controlName, value);
        }

        public cMaintenanceMessage vCheckBeforeValidToDate(string controlName, string value, string value2)
        {
            return cMaintenanceStandardRules.vCheckBeforeValidToDate(controlName, value, value2);
        }

        public cMaintenanceMessage vUserDisplayCode(string controlName, string value)
        {
            return cMaintenanceStandardRules.vUserDisplayCode(controlName, value);
        }
    }
}
