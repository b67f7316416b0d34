using System;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Maintenance Standard Rules for validation of the entry prior to Save
    /// Each rule shows the message for the given control
    /// </summary> 
    internal static class cMaintenanceStandardRules
    {
        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="validateValue"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vCheckValidateValue(string controlName, string validateValue)
        {
            // Every rule builds its message first and only sets ShowMessage when the check fails,
            // so callers always receive a message and must read the flag. A null value throws here
            // on Trim, so callers pass an empty string for a blank field.
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 02", "Validation (CIHI) value must not be blank");
            if (validateValue.Trim().Length == 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="validFrom"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vCheckValidFromDate(string controlName, string validFrom)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 03", "Valid From Date must not be blank and must be a valid date");

            // A blank entry fails the date check too, which is why one rule covers both blank and
            // invalid dates.
            if (!cCommonMethods.IsDate(validFrom))
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="validTo"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vCheckValidToDate(string controlName, string validTo)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 04", "Valid To Date must not be blank and must be a valid date");
            if (!cCommonMethods.IsDate(validTo))
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="validTo"></param>
        /// <param name="validFrom"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vCheckBeforeValidToDate(string controlName, string validTo, string validFrom)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 05", "Valid To Date must not be before Valid From Date");
            // This fires only when DateDiffCompare reports the From date as later than the To
            // date, so equal dates pass. The rule assumes both dates already passed the MS - 03
            // and MS - 04 checks.
            if (cCommonMethods.DateDiffCompare(validFrom, validTo) > 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="validProvinceNumber"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vCheckProvinceNumber(string controlName, string validProvinceNumber)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 06", "Valid Province Number must not be blank and must be a valid number");

            // The entry must be exactly one character after trimming, and that character must be a
            // digit or one of N, V or Y. For example "7" and "Y" pass, while "12" and "A" fail.
            // IndexOf runs on the untrimmed value, so " Y" fails the letter test even though its
            // trimmed length is one.
            if (validProvinceNumber.Trim().Length != 1 || (!cCommonMethods.IsNumber(validProvinceNumber) && "N|V|Y".IndexOf( validProvinceNumber)<0))
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="validUserDisplayCode"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vCheckUserDisplayCode(string controlName, string validUserDisplayCode)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 07", "User Display Code must not be blank and must be a valid number");

            // The blank test comes first, so IsNumber never decides the result for an empty or
            // whitespace entry.
            if (validUserDisplayCode.Trim().Length == 0 || !cCommonMethods.IsNumber(validUserDisplayCode))
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="validUserCode"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vCheckValidateUserCode(string controlName, string validUserCode)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 08", "User Code must not be blank and value must be a valid number");

            if (validUserCode.Trim().Length == 0 || !cCommonMethods.IsNumber(validUserCode))
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="validUserName"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vCheckValidateUserName(string controlName, string validUserName)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 09", "User Name must not be blank");

            if (validUserName.Trim().Length == 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="validCoderNumber"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vCheckValidateCoderNumber(string controlName, string validCoderNumber)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 10", "CIHI Code Value must be alphanumeric and cannot be more than two digits (and cannot be ZZ)");

            // The code is rejected when it is blank, longer than two characters after trimming, or
            // "ZZ" in any case. It is also rejected when IsAlphaNumber fails on the untrimmed
            // value. For example "a1" passes, while "zz" and "ABC" fail.
            if (validCoderNumber.Trim().Length == 0 || validCoderNumber.Trim().Length > 2 || validCoderNumber.ToUpper().Trim() == "ZZ" || !cCommonMethods.IsAlphaNumber(validCoderNumber))
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="validPassword"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vCheckValidateUserPassword(string controlName, string validPassword)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 11", "User Password must not be blank");

            if (validPassword.Trim().Length == 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="institutionFacilityNumb"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vInstitutionFacilityNumb(string controlName, string institutionFacilityNumb)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 12", "Institution Facility Number must not be blank");

            if (institutionFacilityNumb.Trim().Length == 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="validationCode"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vValidationCode(string controlName, string validationCode)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 13", "Validation Code must not be blank");

            if (validationCode.Trim().Length == 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="careType"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vCareType(string controlName, string careType)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 14", "Care Type must not be blank");

            if (careType.Trim().Length == 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="useMentalHealth"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vUseMentalHealth(string controlName, string useMentalHealth)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 15", "Use Mental Health Data must not be blank");

            if (useMentalHealth.Trim().Length == 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="lockDownDate"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vLockDownDate(string controlName, string lockDownDate)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 16", "Lock DownDate must not be blank");

            if (lockDownDate.Trim().Length == 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="userDisplayCode"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vUserDisplayCode(string controlName, string userDisplayCode)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 17", "User Display Code must not be blank");

            if (userDisplayCode.Trim().Length == 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="reportName"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vReportName(string controlName, string reportName)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 18", "Report Name must not be blank");

            if (reportName.Trim().Length == 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="basicOption"></param>
        /// <param name="basicOptionText"></param>
        /// <param name="basicOptionState"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vBasicOption(string controlName, int basicOption, string basicOptionText, string basicOptionState)
        {
            // The rule ID is derived from the option number, so option 1 gives "MS - 21" and
            // option 5 gives "MS - 25". Option numbers above 19 would reach "MS - 40", the ID
            // already used by vUserDescription.
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - " + (20 + basicOption).ToString(), $"Basic option {basicOption} is blank with Basic Option {basicOption} State is not blank or disabled.");

            // A blank option text is flagged only when its state is set to something other than
            // "D". A blank state or "D" with blank text is accepted.
            if (basicOptionText.Trim().Length == 0 && basicOptionState.Trim().Length > 0 && basicOptionState != "D")
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="userDescription"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vUserDescription(string controlName, string userDescription)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 40", "User Description must not be blank");

            if (userDescription.Trim().Length == 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="module"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vModule(string controlName, string module)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 41", "Module must not be blank");

            // A module is treated as blank whenever ParseLong yields zero, so a non-numeric entry
            // or "0" also fails.
            if (cCommonMethods.ParseLong(module) == 0)
            {
                message.ShowMessage = true;
            }
            return message;

        }

        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="institution"></param>
        /// <param name="module"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vInstitution(string controlName, string institution, string module)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 42", "Institution does not match with module");

            // The match is checked only when both IDs parse above zero. A missing institution or
            // module is left to other rules, such as MS - 41.
            if (cCommonMethods.ParseLong(institution) > 0 && cCommonMethods.ParseLong(module) > 0)
            {
                // Any result other than exactly "Y" counts as a mismatch.
                if (cCheckInstitutionModuleMatch.Execute(cCommonMethods.ParseLong(institution),
                        cCommonMethods.ParseLong(module)) != "Y")
                {
                    message.ShowMessage = true;
                }
            }

            return message;

        }
        /// <summary>
        /// Returns a Message(cMaintenanceMessage) containing the control name as the main key
        /// rule ID as the sub key and Show Message as boolean if it is to be displayed
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="clinicFlag"></param>
        /// <param name="amcareGroup"></param>
        /// <returns></returns>
        public static cMaintenanceMessage vCheckClinicFlag(string controlName, string clinicFlag, string amcareGroup)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 43", "if \"Submit Clinic Lite\" is checked, the \"Amcare Group\" must be value CL, DI or OT");

            // Only clinic flag values "1" and "2" require the group check. Every other flag value
            // passes regardless of the group.
            if (clinicFlag == "1" || clinicFlag == "2")
            {
                if (amcareGroup != "CL" && amcareGroup != "DI" && amcareGroup != "OT")
                {
                    message.ShowMessage = true;
                }
            }
            return message;

        }
        public static cMaintenanceMessage vCheckResidenceCodeValidation(string controlName, string residencecode)
        {
            cMaintenanceMessage message = new cMaintenanceMessage(controlName, "MS - 44", "The default residence code is expired.");
            // Blank and "0" mean no default residence code, so the code is not looked up.
            if (!string.IsNullOrWhiteSpace(residencecode) && residencecode != "0")
            {
                System.Data.DataSet dataSet = cGetLookUpTableByRecordID.Execute("LU_ResidenceCodes", residencecode);
                // A null data set leaves the message hidden. A data set with no matching row is
                // reported as expired.
                if (dataSet != null)
                {
                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        // Column 6 of the lookup row is read as the valid-to date. A value
                        // DateTime.Parse cannot read throws here.
                        DateTime validToDate = DateTime.Parse(dataSet.Tables[0].Rows[0][6].ToString());
                        // The code counts as expired from its valid-to moment onward, so a date
                        // equal to the current time is already expired.
                        if (DateTime.Now.CompareTo(validToDate) >= 0)
                        {
                            message.ShowMessage = true;
                        }
                    }
                    else
                    {
                        message.ShowMessage = true;
                    }
                }
            }
            return message;

        }
    }
}
