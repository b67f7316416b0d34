/*
 * Sets the edit state of several MHRS fields: BB8k and BB8l are fixed as disabled, and the IAR
 * fields depend on the IAR consent flag. Each method returns a cStateResult holding the field key,
 * 1, an enabled value, a status and a final flag. The four IAR date, time and who fields share
 * MHRS_IAR_Status, which also checks the record's fiscal year and the profile's SubmitIAR
 * permission. The date and time of information entry instead check each other's value.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class MHRS_StateMethods2019 : MHRS_StateMethodsBase
    {
        /// <summary>
        /// Ignores the module: BB8k always comes back disabled, with status None and the final flag
        /// true.
        /// </summary>
        public override IStateResult MHRS_BB8k_RacializedGroup(IModule module)
        {
            return new cStateResult(FieldKeysMHRS.BB8k, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult MHRS_BB8l_RacializedGroup(IModule module)
        {
            return new cStateResult(FieldKeysMHRS.BB8l, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult MHRS_IAR_DateEffected(IModule module)
        {
            return MHRS_IAR_Status(module, FieldKeysMHRS.IAR_DateEffected);
        }

        public override IStateResult MHRS_IAR_DateConsentGiven(IModule module)
        {
            return MHRS_IAR_Status(module, FieldKeysMHRS.IAR_DateConsentGiven);
        }

        public override IStateResult MHRS_IAR_TimeConsentGiven(IModule module)
        {
            return MHRS_IAR_Status(module, FieldKeysMHRS.IAR_TimeConsentGiven);
        }

        public override IStateResult MHRS_IAR_WhoObtainedConsent(IModule module)
        {
            return MHRS_IAR_Status(module, FieldKeysMHRS.IAR_WhoObtainedConsent);
        }

        public override IStateResult MHRS_IAR_DateInformationEnter(IModule module)
        {
            eFieldStatus iFendStatus = eFieldStatus.None;
            eFieldEnabled iFendEnabled = eFieldEnabled.Disable;

            // Only an exact "Y" enables the field; any other value, such as "y" or blank, leaves
            // it disabled with status None. Unlike MHRS_IAR_Status, no fiscal year check is made
            // here.
            if (cCommonMethods.GetFieldElement(module, FieldKeysMHRS.IAR_ConsentFlag, 1).ValidateValue == "Y")
            {
                iFendEnabled = eFieldEnabled.Enable;

                // This mirrors MHRS_IAR_TimeInformationEnter: once the time holds non-blank text
                // the date becomes required, so the two must be filled as a pair; text that is
                // only whitespace counts as blank.
                if (cCommonMethods.GetFieldElement(module, FieldKeysMHRS.IAR_TimeInformationEnter, 1).ValidateValue.Trim().Length > 0)
                {
                    iFendStatus = eFieldStatus.SystemRequire;
                }
                else
                {
                    iFendStatus = eFieldStatus.None;
                }
            }

            return new cStateResult(FieldKeysMHRS.IAR_DateInformationEnter, 1, iFendEnabled, iFendStatus, true);
        }

        public override IStateResult MHRS_IAR_TimeInformationEnter(IModule module)
        {
            eFieldStatus iFendStatus = eFieldStatus.None;
            eFieldEnabled iFendEnabled = eFieldEnabled.Disable;

            if (cCommonMethods.GetFieldElement(module, FieldKeysMHRS.IAR_ConsentFlag, 1).ValidateValue == "Y")
            {
                iFendEnabled = eFieldEnabled.Enable;

                if (cCommonMethods.GetFieldElement(module, FieldKeysMHRS.IAR_DateInformationEnter, 1).ValidateValue.Trim().Length > 0)
                {
                    iFendStatus = eFieldStatus.SystemRequire;
                }
                else
                {
                    iFendStatus = eFieldStatus.None;
                }
            }

            return new cStateResult(FieldKeysMHRS.IAR_TimeInformationEnter, 1, iFendEnabled, iFendStatus, true);
        }

        private IStateResult MHRS_IAR_Status(IModule module, string field)
        {
            eFieldStatus status = eFieldStatus.None;
            eFieldEnabled iFieldEnabled = eFieldEnabled.Disable;

            // Records before fiscal year 2012 keep the field disabled whatever the consent flag
            // says; for example, 2011 with consent "Y" still returns Disable and None.
            if (module.ModuleElement.RecordElement.FiscalYear >= 2012)
            {
                if (cCommonMethods.GetFieldElement(module, FieldKeysMHRS.IAR_ConsentFlag, 1).ValidateValue == "Y")
                {
                    iFieldEnabled = eFieldEnabled.Enable;

                    // Only a profile whose SubmitIAR permission is FULL leaves the enabled field
                    // optional; every other permission makes it required.
                    if (module.CoreController.CoreControlDetail.Profile.ProfileCDKey.SubmitIAR != eCDKeyPermission.FULL)
                    {
                        status = eFieldStatus.SystemRequire;
                    }
                    else
                    {
                        status = eFieldStatus.None;
                    }
                }
            }
            // The final flag is true exactly when the field ended up disabled.
            return new cStateResult(field, 1, iFieldEnabled, status, iFieldEnabled == eFieldEnabled.Disable);
        }

    }
}
