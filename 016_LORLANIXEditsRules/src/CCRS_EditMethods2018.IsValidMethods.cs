/*
 * Validates survey answers for the A7 items. IsValid helpers check a raw string against a numeric
 * rule. CheckA7IsValidValue reads one field's value and uses IsValid_Yes_No on it. If the value
 * fails, it creates an error message; otherwise it records the field's message key as not
 * applicable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
namespace LORLANIX.EditsRules
{
    public partial class CCRS_EditMethods2018 : CCRS_EditMethodsBase
    {
        #region "IsValid Methods"

        /// <summary>
        /// Passes only when the value is numeric and is exactly "0" or "1", so "1" passes and "2"
        /// fails.
        /// </summary>
        private bool IsValid_Yes_No(string value)
        {
            if (cCommonMethods.IsNumber(value))
            {
                List<string> meds = new List<string>(new string[] { "0", "1" });
                if (meds.Contains(value))
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsValid_0To7(string value)
        {
            int validValue = 0;
            if (cCommonMethods.IsNumber(value))
            {
                validValue = LORLANIX.Common.cCommonMethods.ParseInteger(value);
            }

            // Bounds are inclusive, so 0 and 7 pass while 8 fails.
            if ((validValue < 0) || (validValue > 7))
            {
                return false;
            }

            return true;
        }

        private bool IsValid_0To9999(string value)
        {
            int validValue = 0;
            if (cCommonMethods.IsNumber(value))
            {
                validValue = LORLANIX.Common.cCommonMethods.ParseInteger(value);
            }

            if ((validValue < 0) || (validValue > 9999))
            {
                return false;
            }

            return true;
        }

        #endregion "IsValid Methods"

        private void CheckA7IsValidValue(IMessages messages, IModule module, string A7x)
        {
            IFieldElement FieldElement = module.GetFieldElement(A7x, 1);
            // The message key is "RFP_" plus the field's ID and ties the error or not-applicable
            // entry to this field.
            string msgField = "RFP_" + FieldElement.FieldDetail.CIHI_ID;
            string value = cCommonMethods.GetFieldValidValue(FieldElement);

            // An empty value skips validation and goes straight to the not-applicable key.
            if (value.Length > 0)
            {
                if (IsValid_Yes_No(value) == false)
                {
                    messages.Create("RFP_A7a_k", msgField, FieldElement.FieldDetail.CIHI_Header + " (" + FieldElement.FieldDetail.CIHI_ID + ") ", (int)eMessageType.Error, new IFieldElement[] { FieldElement });
                    // Returning here keeps an invalid field from also being marked not applicable.
                    return;
                }
            }
            messages.AddNotApplicableMessageKey(msgField);
        }
    }
}
