/*
 * Validates a postal-code field against the field's lookup and stores the accepted form in Value,
 * which the caller reads after Validate or Interchange returns. Both entry points clear Value
 * first, so nothing from an earlier call survives a new one. Validate leaves Value empty on every
 * result except a single-match Pass, and Interchange leaves it empty only for empty input.
 * CheckAudit stands apart and only compares two raw strings.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldDataTypeValidatorLookUpPostalCode : IFieldDataTypeValidator
    {
        internal cFieldDataTypeValidatorLookUpPostalCode(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
            Value = "";
        }

        private ICoreControlDetail CoreControlDetail { get; set; }

        public string Value { get; private set; }

        public eInputProcessStatus Validate(IFieldElement fieldElement, string value)
        {
            Value = "";

            if (value.Length == 0)
                return eInputProcessStatus.Pass;

            // A seven-character entry with a space in the fourth position loses the space before
            // the lookup, so "ABC 123" is counted as "ABC123".
            if (value.Length == 7 && value.IndexOf(' ') == 3)
                value = cCommonMethods.Left(value, 3) + cCommonMethods.Right(value, 3);

            // The lookup's Count result picks the status: -1 gives an invalid search, 0 no match,
            // 1 a single match, and anything larger several matches.
            switch (fieldElement.FieldDetail.FieldLookUp.Count(fieldElement, value))
            {
                case -1:
                    return eInputProcessStatus.InvalidSearch;
                case 0:
                    return eInputProcessStatus.NoMatchSearch;
                case 1:
                    // On a single match, a two-character CountResultKey found in the
                    // pipe-delimited list becomes Value. IndexOf must be above 0 because position
                    // 0 holds the leading pipe. Any other key makes Value the trimmed, upper-cased
                    // input, with the space already removed.
                    if (fieldElement.FieldDetail.FieldLookUp.CountResultKey.Length == 2 && "|99|AB|AK|AL|AR|AZ|BC|CA|CO|CT|DC|DE|FL|GA|HI|IA|ID|IL|IN|KS|KY|LA|MA|MB|MD|ME|MI|MN|MO|MS|MT|NB|NC|ND|NE|NH|NJ|NL|NM|NS|NT|NU|NV|NY|OC|OH|OK|ON|OR|PA|PE|QC|RI|SC|SD|SK|TN|TX|US|UT|VA|VT|WA|WI|WV|WY|YT".IndexOf(fieldElement.FieldDetail.FieldLookUp.CountResultKey) > 0)
                        Value = fieldElement.FieldDetail.FieldLookUp.CountResultKey.ToUpper();
                    else
                        Value = value.Trim().ToUpper();
                    return eInputProcessStatus.Pass;
                default:
                    return eInputProcessStatus.ManyMatchSearch;
            }
        }

        public eInputProcessStatus Interchange(IFieldElement fieldElement, string value)
        {
            Value = "";

            if (value == null || value.Length == 0)
                return eInputProcessStatus.Pass;

            Value = fieldElement.FieldDetail.FieldLookUp.Interchange(fieldElement, value).ToUpper();

            return eInputProcessStatus.Pass;
        }

        /// <summary>
        /// An audit entry is needed unless both the current and the changed value are null or
        /// whitespace only.
        /// </summary>
        public bool CheckAudit(string currentValue, string changeValue)
        {
            if ((currentValue == null || currentValue.Trim().Length == 0) && (changeValue == null || changeValue.Trim().Length == 0))
                return false;
            return true;
        }
    }
}
