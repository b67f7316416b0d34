/*
 * Validates a user profile maintenance record by gathering one message per rule into a
 * cMaintenanceMessages. Validation reads fields from the maintenance elements by name. It runs the
 * shared standard rules and then this class's own checks on username uniqueness, password policy
 * and domain-name uniqueness. Each own check builds its message up front, with a control name, a
 * key and text. It sets ShowMessage only when the underlying cCheck… call returns false, and
 * returns the message in either case. Password policy checks receive the controller's current
 * profile along with the decrypted new password.
 */
using LORLANIX.ModuleManagement;
using LORLANIX.ClassInterfaces;
using LORLANIX.Encryption.Legacy;

namespace LORLANIX.WinRecs
{
    public class cUserProfileValidate : IMaintenanceValidate
    {
        /// <summary>
        /// Internal, so instances can only be created inside this assembly even though the type is
        /// public. Both dependencies are stored as given.
        /// </summary>
        internal cUserProfileValidate(ICoreController coreController, IMaintenanceElements maintenanceElements)
        {
            this.CoreController = coreController;
            this.MaintenanceElements = maintenanceElements;
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Fields are read by name strings such as "UserName", "ValidFrom" or "NTAuth3". RecordID
        /// identifies the record being edited.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #region IMaintenanceValidate

        /// <summary>
        /// Every rule is included whether or not an earlier one failed, so the caller receives all
        /// messages. Only those with ShowMessage set report a problem.
        /// </summary>
        public cMaintenanceMessages Validation()
        {
            cMaintenanceMessages returnValidations = new cMaintenanceMessages();
            // The first six rules call cMaintenanceStandardRules directly. These are the same
            // calls that the forwarding methods at the end of the class make.
            returnValidations.Include(cMaintenanceStandardRules.vCheckValidateCoderNumber("mibCIHICodeValue", this.MaintenanceElements["CoderNumber"]));
            returnValidations.Include(cMaintenanceStandardRules.vCheckValidFromDate("mibValidFrom", this.MaintenanceElements["ValidFrom"]));
            returnValidations.Include(cMaintenanceStandardRules.vCheckValidToDate("mibValidTo", this.MaintenanceElements["ValidTo"]));
            // The ValidFrom/ValidTo ordering check reports against the ValidFrom control,
            // mibValidFrom.
            returnValidations.Include(cMaintenanceStandardRules.vCheckBeforeValidToDate("mibValidFrom", this.MaintenanceElements["ValidFrom"], this.MaintenanceElements["ValidTo"]));
            returnValidations.Include(cMaintenanceStandardRules.vCheckValidateUserName("mibUserName", this.MaintenanceElements["UserName"]));
            // The standard password rule looks at the "UserPassword" element, while the policy
            // checks below use the decrypted "UserPasswordNew" element.
            returnValidations.Include(cMaintenanceStandardRules.vCheckValidateUserPassword("mibUserPassword", this.MaintenanceElements["UserPassword"]));
            // The edited record's ID is passed with the name so cCheckUserNameUnique can judge
            // uniqueness for this record.
            returnValidations.Include(this.vCheckUserNameUnique(this.MaintenanceElements.RecordID, this.MaintenanceElements["UserName"]));
            // The password is decrypted once, and the same plain text is reused by every policy
            // check that follows.
            string decryptedPassword = cEncryptionNew.Decrypt(this.MaintenanceElements["UserPasswordNew"]);
            returnValidations.Include(this.vCheckPasswordMinimum(decryptedPassword));
            returnValidations.Include(this.vCheckPasswordStartAlpha(decryptedPassword));
            returnValidations.Include(this.vCheckPasswordSpecialChar(decryptedPassword));
            returnValidations.Include(this.vCheckPasswordNumericChar(decryptedPassword));
            returnValidations.Include(this.vCheckPasswordAlphaChar(decryptedPassword));
            returnValidations.Include(this.vCheckPasswordLowerCase(decryptedPassword));
            returnValidations.Include(this.vCheckPasswordUpperCase(decryptedPassword));
            // These three checks compare the password against the username, first name and last
            // name read from the same element set.
            returnValidations.Include(this.vCheckPasswordUserName(decryptedPassword, this.MaintenanceElements["UserName"]));
            returnValidations.Include(this.vCheckPasswordFirstName(decryptedPassword, this.MaintenanceElements["FirstName"]));
            returnValidations.Include(this.vCheckPasswordLastName(decryptedPassword, this.MaintenanceElements["LastName"]));
            // Five domain-name slots are checked separately. Each gets its sequence number so its
            // message is tied to its own control.
            returnValidations.Include(this.vCheckDomainNameUnique(this.MaintenanceElements.RecordID, this.MaintenanceElements["NTAuth1"], 1));
            returnValidations.Include(this.vCheckDomainNameUnique(this.MaintenanceElements.RecordID, this.MaintenanceElements["NTAuth2"], 2));
            returnValidations.Include(this.vCheckDomainNameUnique(this.MaintenanceElements.RecordID, this.MaintenanceElements["NTAuth3"], 3));
            returnValidations.Include(this.vCheckDomainNameUnique(this.MaintenanceElements.RecordID, this.MaintenanceElements["NTAuth4"], 4));
            returnValidations.Include(this.vCheckDomainNameUnique(this.MaintenanceElements.RecordID, this.MaintenanceElements["NTAuth5"], 5));
            return returnValidations;
        }

        /// <summary>
        /// The message control is mibUserName. It is shown when cCheckUserNameUnique.Execute
        /// returns false for this record ID and name.
        /// </summary>
        public cMaintenanceMessage vCheckUserNameUnique(long recordID, string userName)
        {
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage("mibUserName", "userName_Unique", "Someone already has that username. Note that we ignore capitalization in usernames. Please, try another");
            if (!cCheckUserNameUnique.Execute(recordID, userName))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        public cMaintenanceMessage vCheckDomainNameUnique(long recordID, string doMainName, int seq)
        {
            // The sequence number and the domain name are built into the message. For example, seq
            // 2 with "ABC" gives control "mibDomainName2", key "domainName_Unique2" and the text
            // "Someone already has that domain name(ABC). Please, try another".
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage($"mibDomainName{seq}", $"domainName_Unique{seq}", $"Someone already has that domain name({doMainName})" + ". Please, try another");
            if (!cCheckDomainNameUnique.Execute(recordID, doMainName))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        /// <summary>
        /// This method and the policy checks after it share one pattern. Each attaches to
        /// mibUserPassword with its own key, and ShowMessage turns on when its cCheck… call returns
        /// false for the controller's profile.
        /// </summary>
        public cMaintenanceMessage vCheckPasswordMinimum(string password)
        {
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage("mibUserPassword", "PW_minimum", "Password must meet the minimum length requirement");
            if (!cCheckPasswordMinimum.Execute(this.CoreController.CoreControlDetail.Profile, password))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        public cMaintenanceMessage vCheckPasswordStartAlpha(string password)
        {
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage("mibUserPassword", "PW_startA", "Password must start with an alphabetic character");
            if (!cCheckPasswordStartAlpha.Execute(this.CoreController.CoreControlDetail.Profile, password))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        public cMaintenanceMessage vCheckPasswordSpecialChar(string password)
        {
            // The list of characters appears only in the message text. Which characters actually
            // count is decided inside cCheckPasswordSpecialChar.
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage("mibUserPassword", "PW_SpecChar", "Password must contain a special character (` ~! @ # $ % ^ & * ( ) _ + - = { } | \\ : \" ; ' < > ? , . /)");
            if (!cCheckPasswordSpecialChar.Execute(this.CoreController.CoreControlDetail.Profile, password))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        public cMaintenanceMessage vCheckPasswordNumericChar(string password)
        {
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage("mibUserPassword", "PW_NumChar", "Password must contain a numeric character");
            if (!cCheckPasswordNumericChar.Execute(this.CoreController.CoreControlDetail.Profile, password))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        public cMaintenanceMessage vCheckPasswordAlphaChar(string password)
        {
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage("mibUserPassword", "PW_AlphaChar", "Password must contain an alphabetic character");
            if (!cCheckPasswordAlphaChar.Execute(this.CoreController.CoreControlDetail.Profile, password))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        public cMaintenanceMessage vCheckPasswordLowerCase(string password)
        {
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage("mibUserPassword", "PW_LowCase", "Password must contain a lower-case character");
            if (!cCheckPasswordLowerCase.Execute(this.CoreController.CoreControlDetail.Profile, password))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        public cMaintenanceMessage vCheckPasswordUpperCase(string password)
        {
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage("mibUserPassword", "PW_UpCase", "Password must contain an upper-case character");
            if (!cCheckPasswordUpperCase.Execute(this.CoreController.CoreControlDetail.Profile, password))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        /// <summary>
        /// This check takes both the new and the old password and passes them, with the profile, to
        /// cCheckPasswordPrevious. It uses the key PW_SamePrev.
        /// </summary>
        public cMaintenanceMessage vCheckPasswordPrevious(string newPassword, string oldPassword)
        {
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage("mibUserPassword", "PW_SamePrev", "New password cannot be the same as the previous password");
            if (!cCheckPasswordPrevious.Execute(this.CoreController.CoreControlDetail.Profile, newPassword, oldPassword))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        /// <summary>
        /// The name checks pass a third argument, the name to compare. Their keys are PW_SameUser,
        /// PW_SameFirst and PW_SameLast.
        /// </summary>
        public cMaintenanceMessage vCheckPasswordUserName(string password, string userName)
        {
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage("mibUserPassword", "PW_SameUser", "Password must not contain the username");
            if (!cCheckPasswordUserName.Execute(this.CoreController.CoreControlDetail.Profile, password, userName))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        public cMaintenanceMessage vCheckPasswordFirstName(string password, string firstName)
        {
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage("mibUserPassword", "PW_SameFirst", "Password must not contain the first name");
            if (!cCheckPasswordFirstName.Execute(this.CoreController.CoreControlDetail.Profile, password, firstName))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        public cMaintenanceMessage vCheckPasswordLastName(string password, string lastName)
        {
            cMaintenanceMessage cMaintenanceMessage = new cMaintenanceMessage("mibUserPassword", "PW_SameLast", "Password must not contain the last name");
            if (!cCheckPasswordLastName.Execute(this.CoreController.CoreControlDetail.Profile, password, lastName))
            {
                cMaintenanceMessage.ShowMessage = true;
            }
            return cMaintenanceMessage;
        }

        /// <summary>
        /// These methods forward their arguments unchanged to cMaintenanceStandardRules and return
        /// its message as is.
        /// </summary>
        public cMaintenanceMessage vCheckValidateCoderNumber(string controlName, string value)
        {
            return cMaintenanceStandardRules.vCheckValidateCoderNumber(controlName, value);
        }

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

        public cMaintenanceMessage vCheckValidateUserName(string controlName, string value)
        {
            return cMaintenanceStandardRules.vCheckValidateUserName(controlName, value);
        }

        public cMaintenanceMessage vCheckValidateUserPassword(string controlName, string value)
        {
            return cMaintenanceStandardRules.vCheckValidateUserPassword(controlName, value);
        }
        #endregion IMaintenanceValidate
    }
}
