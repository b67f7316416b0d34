/*
 * Validates numeric field input. Validate may first left-pad the value with zeros, then accepts it
 * when it is a whole number, or a decimal for Decimal fields, and puts the accepted string in
 * Value. Interchange runs the same path. CheckAudit decides whether a change is worth recording
 * and treats a numeric zero like a missing value.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldDataTypeValidatorNumeric : IFieldDataTypeValidator
    {
        internal cFieldDataTypeValidatorNumeric(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
            Value = "";
        }

        private ICoreControlDetail CoreControlDetail { get; set; }

        public string Value { get; private set; }

        public eInputProcessStatus Validate(IFieldElement fieldElement, string value)
        {
            // Value is reset to null here, not to the empty string the constructor sets, so empty
            // input or a failed check leaves Value null.
            Value = null;

            if (value == null || value.Length == 0)
                return eInputProcessStatus.Pass;

            // Zero fill runs before validation, so the padded string is what gets checked and
            // stored.
            value = ValueZeroFill(fieldElement, value);

            return ValidateValue(fieldElement, value);
        }

        public eInputProcessStatus Interchange(IFieldElement fieldElement, string value)
        {
            return Validate(fieldElement, value);
        }

        public bool CheckAudit(string currentValue, string changeValue)
        {
            if ((currentValue == null || IsZeroValue(currentValue)) && (changeValue == null || IsZeroValue(changeValue)))
                return false;
            return true;
        }

        /// <summary>
        /// A value counts as zero when it parses as a decimal equal to 0, such as "0.00". Otherwise
        /// it counts as zero when cCommonMethods.ParseInteger returns 0.
        /// </summary>
        private static bool IsZeroValue(string value)
        {
            decimal number;
            if (decimal.TryParse(value, out number))
                return number == 0;
            return cCommonMethods.ParseInteger(value) == 0;
        }

        private eInputProcessStatus ValidateValue(IFieldElement fieldElement, string value)
        {
            if (cCommonMethods.IsNumber(value) || (fieldElement.FieldDetail.FieldDataType == eFieldDataType.Decimal && cCommonMethods.IsDecimal(value)))
            {
                Value = value;
                return eInputProcessStatus.Pass;
            }
            return eInputProcessStatus.Fail;
        }


        /// <summary>
        /// Only ZeroFill fields with a positive FieldSize are padded. For size 5, "42" becomes
        /// "00042", and a longer value stays as it is because PadLeft never truncates.
        /// </summary>
        private string ValueZeroFill(IFieldElement fieldElement, string value)
        {
            if (fieldElement.FieldDetail.FieldSize > 0)
            {
                if (fieldElement.FieldDetail.FieldDataType == eFieldDataType.ZeroFill || fieldElement.FieldDetail.FieldDataType == eFieldDataType.ZeroFill)
                {
                    return value.PadLeft(fieldElement.FieldDetail.FieldSize, '0');
                }
            }

            return value;
        }
    }
}
