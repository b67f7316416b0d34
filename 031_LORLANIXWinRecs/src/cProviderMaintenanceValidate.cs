/*
 * Checks the provider maintenance form before it is saved. Validation runs four standard rules
 * over the ValidFrom, ValidTo and UserCode elements and gathers their results into one
 * cMaintenanceMessages, each result tagged with the name of the form control it concerns. The four
 * single-rule methods pass their arguments straight to cMaintenanceStandardRules, so the same rule
 * can also be checked for one field at a time.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class cProviderMaintenanceValidate : IMaintenanceValidate
    {
        internal cProviderMaintenanceValidate(ICoreController coreController, IMaintenanceElements maintenanceElements)
        {
            CoreController = coreController;
            MaintenanceElements = maintenanceElements;
        }

        private ICoreController CoreController { get; set; }
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// A new message collection is built on each call, and the four rules run in a fixed order.
        /// The element keys ValidFrom, ValidTo and UserCode must match the names used in
        /// MaintenanceElements.
        /// </summary>
        public cMaintenanceMessages Validation()
        {
            cMaintenanceMessages myMsgs = new cMaintenanceMessages();

            myMsgs.Include(cMaintenanceStandardRules.vCheckValidFromDate("mibValidFrom", MaintenanceElements["ValidFrom"]));
            myMsgs.Include(cMaintenanceStandardRules.vCheckValidToDate("mibValidTo", MaintenanceElements["ValidTo"]));
            // The rule comparing the two dates receives both raw strings but is reported against
            // mibValidFrom, so its message lands on the From control.
            myMsgs.Include(cMaintenanceStandardRules.vCheckBeforeValidToDate("mibValidFrom", MaintenanceElements["ValidFrom"], MaintenanceElements["ValidTo"]));
            myMsgs.Include(cMaintenanceStandardRules.vUserDisplayCode("mibUserDisplayCode", MaintenanceElements["UserCode"]));

            return myMsgs;
        }

        /// <summary>
        /// Each wrapper forwards unchanged, letting a caller check one control as it changes, with
        /// the same result Validation would give.
        /// </summary>
        public cMaintenanceMessage vCheckValidFromDate(string controlName, string value)
        {
            return cMaintenanceStandardRules.vCheckValidFromDate(controlName, value);
        }

        public cMaintenanceMessage vCheckValidToDate(string controlName, string value)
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
