/*
 * Validates look up code records and user passwords. Validation runs five shared standard rules
 * over the ValidFrom, ValidTo, ClinicLite, AmCareGroup and DefaultResidenceCode elements and
 * gathers their messages, each tied to the control that shows it. Each password method builds one
 * message for the mibUserPassword control and turns it on only when the matching check fails. The
 * check is given the profile held by the core controller, and the caller gets the message either
 * way.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs
{
    public class cMaintenanceLookUpValidate : IMaintenanceValidate
    {
        /// <summary>
        /// The elements are read by key each time Validation runs, so it sees the values current at
        /// that call, not at construction.
        /// </summary>
        internal cMaintenanceLookUpValidate(ICoreController coreController, IMaintenanceElements maintenanceElements)
        {
            CoreController = coreController;
            MaintenanceElements = maintenanceElements;
        }

        private ICoreController CoreController { get; set; }
        private IMaintenanceElements MaintenanceElements { get; set; }

        public cMaintenanceMessages Validation()
        {
            var messages = new cMaintenanceMessages();

            // Include is called for every rule with no check here, so which messages appear
            // depends only on what each rule returns.
            messages.Include(cMaintenanceStandardRules.vCheckValidFromDate("mibValidFrom", MaintenanceElements["ValidFrom"]));
            messages.Include(cMaintenanceStandardRules.vCheckValidToDate("mibValidTo", MaintenanceElements["ValidTo"]));
            // ValidFrom is checked against ValidTo as a pair, and the resulting message is tied to
            // the ValidFrom control.
            messages.Include(cMaintenanceStandardRules.vCheckBeforeValidToDate("mibValidFrom", MaintenanceElements["ValidFrom"], MaintenanceElements["ValidTo"]));
            // The ClinicLite flag is judged together with AmCareGroup, so a change to either
            // element can change this result.
            messages.Include(cMaintenanceStandardRules.vCheckClinicFlag("mibClinicLite", MaintenanceElements["ClinicLite"], MaintenanceElements["AmCareGroup"]));
            messages.Include(cMaintenanceStandardRules.vCheckResidenceCodeValidation("mibDefaultResidenceCode", MaintenanceElements["DefaultResidenceCode"]));

            return messages;
        }

        public cMaintenanceMessage vCheckPasswordMinimum(string password)
        {
            // The message keeps its constructed state unless the minimum length check returns
            // false; only then is ShowMessage set to true, so a passing password leaves it
            // untouched.
            var message = new cMaintenanceMessage("mibUserPassword", "PW_minimum", "Password must meet the minimum length requirement");

            if (!cCheckPasswordMinimum.Execute(CoreController.CoreControlDetail.Profile, password))
            {
                message.ShowMessage = true;
            }
            return message;
        }

        public cMaintenanceMessage vCheckPasswordStartAlpha(string password)
        {
            var message = new cMaintenanceMessage("mibUserPassword", "PW_startA", "Password must start with an alphabetic character");

            // This follows the same pattern as the minimum length check, with its own message
            // code, PW_startA, so each failed rule is reported on its own.
            if (!cCheckPasswordStartAlpha.Execute(CoreController.CoreControlDetail.Profile, password))
            {
                message.ShowMessage = true;
            }
            return message;
        }

        public cMaintenanceMessage vCheckPasswordSpecialChar(string password)
        {
            // In this text, \\ and \" show as a single backslash and a double quote in the list of
            // allowed special characters.
            var message = new cMaintenanceMessage("mibUserPassword", "PW_SpecChar", "Password must contain a special character (` ~! @ # $ % ^ & * ( ) _ + - = { } | \\ : \" ; ' < > ? , . /)");
            
            if (!cCheckPasswordSpecialChar.Execute(CoreController.CoreControlDetail.Profile, password))
            {
                message.ShowMessage = true;
            }
            return message;
        }

        public cMaintenanceMessage vCheckPasswordNumericChar(string password)
        {
            var message = new cMaintenanceMessage("mibUserPassword", "PW_NumChar", "Password must contain a numeric character");

            if (!cCheckPasswordNumericChar.Execute(CoreController.CoreControlDetail.Profile, password))
            {
                message.ShowMessage = true;
            }
            return message;
        }

        public cMaintenanceMessage vCheckPasswordAlphaChar(string password)
        {
            var message = new cMaintenanceMessage("mibUserPassword", "PW_AlphaChar", "Password must contain an alphabetic character");

            if (!cCheckPasswordAlphaChar.Execute(CoreController.CoreControlDetail.Profile, password))
            {
                message.ShowMessage = true;
            }
            return message;
        }

        public cMaintenanceMessage vCheckPasswordLowerCase(string password)
        {
            var message = new cMaintenanceMessage("mibUserPassword", "PW_LowCase", "Password must contain a lower-case character");

            if (!cCheckPasswordLowerCase.Execute(CoreController.CoreControlDetail.Profile, password))
            {
                message.ShowMessage = true;
            }
            return message;
        }

        public cMaintenanceMessage vCheckPasswordUpperCase(string password)
        {
            var message = new cMaintenanceMessage("mibUserPassword", "PW_UpCase", "Password must contain an upper-case character");

            if (!cCheckPasswordUpperCase.Execute(CoreController.CoreControlDetail.Profile, password))
            {
                message.ShowMessage = true;
            }
            return message;
        }

        public cMaintenanceMessage vCheckPasswordPrevious(string newPassword, string oldPassword)
        {
            var message = new cMaintenanceMessage("mibUserPassword", "PW_SamePrev", "New password cannot be the same as the previous password");

            // Both passwords go to the check together, and the message is shown when the check
            // returns false, that is, when the new password is refused against the old one.
            if (!cCheckPasswordPrevious.Execute(CoreController.CoreControlDetail.Profile, newPassword, oldPassword))
            {
                message.ShowMessage = true;
            }
            return message;
        }

        public cMaintenanceMessage vCheckPasswordUserName(string password, string userName)
        {
            var message = new cMaintenanceMessage("mibUserPassword", "PW_SameUser", "Password must not contain the username");

            // The user name, first name and last name checks follow one pattern. The password and
            // the name go to the check with the profile, and a false result shows a message keyed
            // to that rule's own code.
            if (!cCheckPasswordUserName.Execute(CoreController.CoreControlDetail.Profile, password, userName))
            {
                message.ShowMessage = true;
            }
            return message;
        }

        public cMaintenanceMessage vCheckPasswordFirstName(string password, string firstName)
        {
            var message = new cMaintenanceMessage("mibUserPassword", "PW_SameFirst", "Password must not contain the first name");

            if (!cCheckPasswordFirstName.Execute(CoreController.CoreControlDetail.Profile, password, firstName))
            {
                message.ShowMessage = true;
            }
            return message;
        }

        public cMaintenanceMessage vCheckPasswordLastName(string password, string lastName)
        {
            var message = new cMaintenanceMessage("mibUserPassword", "PW_SameLast", "Password must not contain the last name");

            if (!cCheckPasswordLastName.Execute(CoreController.CoreControlDetail.Profile, password, lastName))
            {
                message.ShowMessage = true;
            }
            return message;
        }
    }
}
