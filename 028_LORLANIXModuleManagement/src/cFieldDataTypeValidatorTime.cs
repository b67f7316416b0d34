/*
 * Normalises time input. Unless cCommonMethods.IsTimeUnknown already accepts the raw text, the
 * digits are pulled out, padded to four and passed through FormatTimeFlat, and the result is
 * accepted only if IsTimeUnknown accepts it then. Accepted or blank input is stored in Value with
 * Pass, and Interchange runs the same path.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldDataTypeValidatorTime : IFieldDataTypeValidator
    {
        internal cFieldDataTypeValidatorTime(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
            Value = "";
        }

        private ICoreControlDetail CoreControlDetail { get; set; }

        public string Value { get; private set; }

        public eInputProcessStatus Validate(IFieldElement fieldElement, string value)
        {
            if (value.Trim().Length == 0)
            {
                Value = "";
                return eInputProcessStatus.Pass;
            }

            // Reformatting is skipped for text that IsTimeUnknown already accepts, so such text is
            // stored exactly as entered.
            if (!cCommonMethods.IsTimeUnknown(value))
                value = cCommonMethods.FormatTimeFlat(GetRawTime(value));

            if (cCommonMethods.IsTimeUnknown(value))
            {
                Value = value;
                return eInputProcessStatus.Pass;
            }

            // On Fail, Value is not reset and keeps whatever the previous call stored.
            return eInputProcessStatus.Fail;
        }

        public eInputProcessStatus Interchange(IFieldElement fieldElement, string value)
        {
            return Validate(fieldElement, value);
        }

        public bool CheckAudit(string currentValue, string changeValue)
        {
            if ((currentValue == null || currentValue.Trim().Length == 0) && (changeValue == null || changeValue.Trim().Length == 0))
                return false;
            return true;
        }

        /// <summary>
        /// Collects the digits in order, drops separators and any other characters, and left-pads
        /// the result to at least four digits. "9:30" gives "0930", and more than four digits are
        /// all kept.
        /// </summary>
        private string GetRawTime(string value)
        {
            string decodedValue = "";
            for (int i = 0; i < value.Length; i++)
            {
                if (cCommonMethods.IsNumber(cCommonMethods.SubString(value, i, 1)))
                    decodedValue = decodedValue + cCommonMethods.SubString(value, i, 1);
            }
            decodedValue = decodedValue.PadLeft(4, '0');

            return decodedValue;
        }
    }
}
