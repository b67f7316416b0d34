/*
 * Validates a report maintenance record by reading field values from the shared maintenance
 * elements by key and passing each one, with the name of its screen control, to the standard
 * rules. Every result is gathered into one message collection. The single-check methods below
 * forward straight to the same standard rules, so a check run alone gives the same outcome as the
 * one run inside Validation.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class cReportMaintenanceValidate : IMaintenanceValidate
    {
        /// <summary>
        /// Validation reads the keys ValidFrom, ValidTo, UserCode, UserDescription, ReportPath,
        /// AppID and InstitutionNumber from the elements passed here.
        /// </summary>
        internal cReportMaintenanceValidate(ICoreController coreController, IMaintenanceElements maintenanceElements)
        {
            CoreController = coreController;
            MaintenanceElements = maintenanceElements;
        }

        private ICoreController CoreController { get; set; }

        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// All eight rules run on every call, with no stop at the first failure, so the returned
        /// collection can report several fields at once.
        /// </summary>
        public cMaintenanceMessages Validation()
        {
            cMaintenanceMessages maintenanceMessages = new cMaintenanceMessages();

            maintenanceMessages.Include(cMaintenanceStandardRules.vCheckValidFromDate("mibValidFrom", MaintenanceElements["ValidFrom"]));
            maintenanceMessages.Include(cMaintenanceStandardRules.vCheckValidToDate("mibValidTo", MaintenanceElements["ValidTo"]));
            // The date-order check is reported against the ValidFrom control, so an out-of-order
            // range is flagged on the start date field.
            maintenanceMessages.Include(cMaintenanceStandardRules.vCheckBeforeValidToDate("mibValidFrom", MaintenanceElements["ValidFrom"], MaintenanceElements["ValidTo"]));
            maintenanceMessages.Include(cMaintenanceStandardRules.vUserDisplayCode("mibUserDisplayCode", MaintenanceElements["UserCode"]));
            maintenanceMessages.Include(cMaintenanceStandardRules.vUserDescription("mibUserDescription", MaintenanceElements["UserDescription"]));
            // The report name rule is given the ReportPath element, not a separate name field.
            maintenanceMessages.Include(cMaintenanceStandardRules.vReportName("mibReportName", MaintenanceElements["ReportPath"]));
            maintenanceMessages.Include(cMaintenanceStandardRules.vModule("mibModule", MaintenanceElements["AppID"]));
            // Whether an institution is valid depends on the module, so AppID is passed here as
            // well as to the module rule above.
            maintenanceMessages.Include(cMaintenanceStandardRules.vInstitution("mibInstitution", MaintenanceElements["InstitutionNumber"], MaintenanceElements["AppID"]));

            return maintenanceMessages;
        }

        public cMaintenanceMessage vCheckValidFromDate(string controlName, string value)
        {
            return cMaintenanceStandardRules.vCheckValidFromDate(controlName, value);
        }

        public cMaintenanceMessage vCheckValidToDate(string controlName, string value)
        {
            return cMaintenanceStandardRules.vCheckValidToDate(controlName, value);
        }

        /// <summary>
        /// value is the start date and value2 the end date, in the same order Validation passes
        /// them.
        /// </summary>
        public cMaintenanceMessage vCheckBeforeValidToDate(string controlName, string value, string value2)
        {
            return cMaintenanceStandardRules.vCheckBeforeValidToDate(controlName, value, value2);
        }

        public cMaintenanceMessage vUserDisplayCode(string controlName, string value)
        {
            return cMaintenanceStandardRules.vUserDisplayCode(controlName, value);
        }

        public cMaintenanceMessage vReportName(string controlName, string value)
        {
            return cMaintenanceStandardRules.vReportName(controlName, value);
        }

        public cMaintenanceMessage vUserDescription(string controlName, string value)
        {
            return cMaintenanceStandardRules.vUserDescription(controlName, value);
        }

        public cMaintenanceMessage vModule(string controlName, string value)
        {
            return cMaintenanceStandardRules.vModule(controlName, value);
        }

        public cMaintenanceMessage vInstitution(string controlName, string value, string module)
        {
            return cMaintenanceStandardRules.vInstitution(controlName, value, module);
        }
    }
}
