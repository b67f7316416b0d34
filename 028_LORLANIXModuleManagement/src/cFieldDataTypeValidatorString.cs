/*
 * Normalises free-text field input through a fixed chain of formatting steps, always returns Pass
 * and leaves the result in Value. Each step checks the field's data type or settings and hands the
 * string back untouched when they do not apply. The formatters keyed to a single data type each
 * match a different type, so only one of them can change a given value, after the common trimming
 * and casing steps. Whitespace is stripped before any length or numeric test, and CheckSize runs
 * last so that it cuts the output of whichever formatter ran. Interchange takes the same path, and
 * CheckAudit treats null and blank values alike.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldDataTypeValidatorString : IFieldDataTypeValidator
    {
        internal cFieldDataTypeValidatorString(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
            Value = "";
        }

        private ICoreControlDetail CoreControlDetail { get; set; }

        public string Value { get; private set; }

        public eInputProcessStatus Validate(IFieldElement fieldElement, string value)
        {
            // A null input is treated as empty so that later steps can call string methods on it.
            value ??= "";

            value = TrimWhiteSpaceChar(fieldElement, value);
            value = FirstCharUpperCase(fieldElement, value);
            value = ValueUpperCase(fieldElement, value);
            value = ValueDecimalPlaceLeft(fieldElement, value);
            value = ValueDecimalPlaceRight(fieldElement, value);
            value = ValuePhoneNumber(fieldElement, value);
            value = ValueHeight(fieldElement, value);
            value = ValueWeight(fieldElement, value);
            value = ValueHeightVALREFEN(fieldElement, value);
            value = ValueWeightVALREFEN(fieldElement, value);
            value = ValueWeightCCRS(fieldElement, value);
            value = CheckSize(fieldElement, value);

            Value = value;

            return eInputProcessStatus.Pass;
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
        /// Strips whitespace from both ends, one character per recursive call, leading characters
        /// first and then trailing ones. A value that is all whitespace returns "" at once, which
        /// also keeps the character checks from reading an empty string.
        /// </summary>
        private string TrimWhiteSpaceChar(IFieldElement fieldElement, string value)
        {
            if (value.Trim().Length == 0)
                return "";
            if (char.IsWhiteSpace(cCommonMethods.Left(value, 1).ToCharArray()[0]))
            {
                return TrimWhiteSpaceChar(fieldElement, cCommonMethods.SubString(value, 1, value.Length - 1));
            }
            else if (char.IsWhiteSpace(cCommonMethods.Right(value, 1).ToCharArray()[0]))
            {
                return TrimWhiteSpaceChar(fieldElement, cCommonMethods.Left(value, value.Length - 1));
            }
            return value;
        }

        /// <summary>
        /// Every data type except PostalCode and VarChar gets its first character upper-cased and
        /// the rest left as it is, so "smith jones" becomes "Smith jones".
        /// </summary>
        private string FirstCharUpperCase(IFieldElement fieldElement, string value)
        {
            if (fieldElement.FieldDetail.FieldDataType != eFieldDataType.PostalCode && fieldElement.FieldDetail.FieldDataType != eFieldDataType.VarChar)
                return cCommonMethods.SubStringUpper(value, 0, 1) + cCommonMethods.SubString(value, 1);
            return value;
        }

        /// <summary>
        /// PostalCode values are upper-cased in full, which is why the step above skips them.
        /// </summary>
        private string ValueUpperCase(IFieldElement fieldElement, string value)
        {
            if (fieldElement.FieldDetail.FieldDataType == eFieldDataType.PostalCode)
                return value.ToUpper();
            return value;
        }

        /// <summary>
        /// For DecimalTextLeft fields with decimal places, builds a fixed-width number with the dot
        /// decimalPlace digits from the right. Here size is FieldSize minus one position for the
        /// dot. Input that is not numeric once its dots are removed becomes "". With FieldSize 6
        /// and one decimal place, "12" gains a trailing "0" to make "120", is padded to "00120" and
        /// becomes "0012.0", while "12.5" becomes "0012.5".
        /// </summary>
        private string ValueDecimalPlaceLeft(IFieldElement fieldElement, string value)
        {
            eFieldDataType type = fieldElement.FieldDetail.FieldDataType;
            int size = fieldElement.FieldDetail.FieldSize - 1;
            int decimalPlace = fieldElement.FieldDetail.DecimalPlace;
            if (string.IsNullOrWhiteSpace(value) || type != eFieldDataType.DecimalTextLeft || decimalPlace == 0)
                return value;
            if (!cCommonMethods.IsNumber(value.Replace(".", "")))
                return "";
            // Only with one decimal place is a dot-free entry read as whole units by appending a
            // zero. With two places and FieldSize 6, "12" is read as hundredths and becomes
            // "000.12".
            if (decimalPlace == 1)
            {
                if (value.Trim().Length > 0 && value.Trim().Length < size && value.IndexOf(".") < 0)
                    value = value + "0";
            }
            return value.Trim().Replace(".", "").PadLeft(size, '0').Insert(size - decimalPlace, ".");
        }

        /// <summary>
        /// For DecimalTextRight fields, digits fill from the left and zeros are added on the right,
        /// so the dot falls decimalPlace digits from the end of a size-wide string, where size is
        /// FieldSize minus one. With FieldSize 6 and two places, "123" becomes "12300" and then
        /// "123.00". A value shorter than decimalPlace is first left-padded, so "7" becomes "07",
        /// then "07000" and then "070.00".
        /// </summary>
        private string ValueDecimalPlaceRight(IFieldElement fieldElement, string value)
        {
            eFieldDataType type = fieldElement.FieldDetail.FieldDataType;
            int size = fieldElement.FieldDetail.FieldSize - 1;
            int decimalPlace = fieldElement.FieldDetail.DecimalPlace;
            if (string.IsNullOrWhiteSpace(value) || type != eFieldDataType.DecimalTextRight || decimalPlace == 0)
                return value;
            value = value.Trim().Replace(".", "");
            if (value.Length < decimalPlace)
                value = value.PadLeft(decimalPlace, '0');
            value = value.Trim().Replace(".", "").PadRight(size, '0').Insert(size - decimalPlace, ".");
            return value;
        }

        /// <summary>
        /// Keeps only the digits of a PhoneNumber value and regroups them: ten digits as 3-3-4 with
        /// dashes, seven digits as 3-4. Any other digit count returns "", so "(123) 456-7890"
        /// becomes "123-456-7890" while an eight-digit entry is cleared.
        /// </summary>
        private string ValuePhoneNumber(IFieldElement fieldElement, string value)
        {
            if (string.IsNullOrWhiteSpace(value) || value.Length == 0 || fieldElement.FieldDetail.FieldDataType != eFieldDataType.PhoneNumber)
                return value;
            StringBuilder number = new StringBuilder();
            StringBuilder validValue = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                string val = cCommonMethods.SubString(value, i, 1);
                if (cCommonMethods.IsNumber(val))
                    number.Append(val);
            }
            if (number.ToString().Length == 10)
            {
                validValue.Append(cCommonMethods.Left(number.ToString(), 3));
                validValue.Append("-");
                validValue.Append(cCommonMethods.SubString(number.ToString(), 3, 3));
                validValue.Append("-");
                validValue.Append(cCommonMethods.Right(number.ToString(), 4));
            }
            else if (number.ToString().Length == 7)
            {
                validValue.Append(cCommonMethods.Left(number.ToString(), 3));
                validValue.Append("-");
                validValue.Append(cCommonMethods.Right(number.ToString(), 4));
            }
            return validValue.ToString();
        }

        /// <summary>
        /// A Height value is kept only when it parses as a non-zero decimal; anything else is
        /// cleared to "".
        /// </summary>
        private string ValueHeight(IFieldElement fieldElement, string value)
        {
            if (string.IsNullOrWhiteSpace(value) || value.Length == 0 || fieldElement.FieldDetail.FieldDataType != eFieldDataType.Height)
                return value;
            if (!cCommonMethods.IsDecimal(value) || cCommonMethods.ParseDecimal(value) == 0m)
                return "";
            return value;
        }

        /// <summary>
        /// Weight values follow the same rule as Height: only a non-zero decimal is kept.
        /// </summary>
        private string ValueWeight(IFieldElement fieldElement, string value)
        {
            if (string.IsNullOrWhiteSpace(value) || value.Length == 0 || fieldElement.FieldDetail.FieldDataType != eFieldDataType.Weight)
                return value;
            if (!cCommonMethods.IsDecimal(value) || cCommonMethods.ParseDecimal(value) == 0m)
                return "";
            return value;
        }

        /// <summary>
        /// Formats a HeightVALREFEN value as three integer digits, a dot and three fraction digits.
        /// With a dot, each side is cut to its first three characters and padded, the integer part
        /// with leading zeros and the fraction with trailing zeros, so "5.7" becomes "005.700".
        /// Without a dot, the last six characters are kept. Up to three of them form the integer
        /// part and any beyond the third form the fraction, so "5" becomes "005.000" and "5071"
        /// becomes "507.100".
        /// </summary>
        private string ValueHeightVALREFEN(IFieldElement fieldElement, string value)
        {
            if (string.IsNullOrWhiteSpace(value) || value.Length == 0 || fieldElement.FieldDetail.FieldDataType != eFieldDataType.HeightVALREFEN)
                return value;
            if (!cCommonMethods.IsDecimal(value) || cCommonMethods.ParseDecimal(value) == 0m)
                return "";
            if (value.Contains("."))
            {
                string[] split2 = value.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.');
                string ftPart2 = cCommonMethods.Left(split2[0].ToString(), 3);
                string inPart2 = cCommonMethods.Left(split2[1].ToString(), 3);
                return ftPart2.PadLeft(3, '0') + "." + inPart2.PadRight(3, '0');
            }
            value = cCommonMethods.Right(value, 6);
            switch (value.Length)
            {
                case 1:
                    return "00" + value + ".000";
                case 2:
                    return "0" + value + ".000";
                case 3:
                    return value + ".000";
                case 4:
                    return cCommonMethods.Left(value, 3) + "." + cCommonMethods.Right(value, 1) + "00";
                case 5:
                    return cCommonMethods.Left(value, 3) + "." + cCommonMethods.Right(value, 2) + "0";
                case 6:
                    return cCommonMethods.Left(value, 3) + "." + cCommonMethods.Right(value, 3);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Applies the same three-plus-three digit layout as ValueHeightVALREFEN, but to
        /// WeightVALREFEN fields.
        /// </summary>
        private string ValueWeightVALREFEN(IFieldElement fieldElement, string value)
        {
            if (string.IsNullOrWhiteSpace(value) || value.Length == 0 || fieldElement.FieldDetail.FieldDataType != eFieldDataType.WeightVALREFEN)
                return value;
            if (!cCommonMethods.IsDecimal(value) || cCommonMethods.ParseDecimal(value) == 0m)
                return "";
            if (value.Contains("."))
            {
                string[] split = value.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.');
                string ftPart = cCommonMethods.Left(split[0].ToString(), 3);
                string inPart = cCommonMethods.Left(split[1].ToString(), 3);
                return ftPart.PadLeft(3, '0') + "." + inPart.PadRight(3, '0');
            }
            value = cCommonMethods.Right(value, 6);
            switch (value.Length)
            {
                case 1:
                    return "00" + value + ".000";
                case 2:
                    return "0" + value + ".000";
                case 3:
                    return value + ".000";
                case 4:
                    return cCommonMethods.Left(value, 3) + "." + cCommonMethods.Right(value, 1) + "00";
                case 5:
                    return cCommonMethods.Left(value, 3) + "." + cCommonMethods.Right(value, 2) + "0";
                case 6:
                    return cCommonMethods.Left(value, 3) + "." + cCommonMethods.Right(value, 3);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Formats a WeightCCRS value as three integer digits and one decimal digit. The value must
        /// pass IsDecimalNoComma and be non-zero, or it is cleared.
        /// </summary>
        private string ValueWeightCCRS(IFieldElement fieldElement, string value)
        {
            if (string.IsNullOrWhiteSpace(value) || value.Length == 0 || fieldElement.FieldDetail.FieldDataType != eFieldDataType.WeightCCRS)
                return value;
            if (!cCommonMethods.IsDecimalNoComma(value) || cCommonMethods.ParseDecimal(value) == 0m)
                return "";
            string valueFront = "";
            string valueRear = "";
            // When InStr reports no dot with a negative index, a value of one to three characters
            // gets "0" appended as its tenths digit, so "12" becomes "120" and then "012.0". A
            // four-character value is read with its last character as tenths, so "1234" gives
            // "123.4".
            int index = cCommonMethods.InStr(value, ".");
            if (index < 0)
            {
                if (value.Length > 0 && value.Length <= 3)
                {
                    value = value + "0";
                }
            }
            else
            {
                // With a dot, only the first digit after it is kept, an empty one becomes "0", and
                // the integer part is cut to its last three characters. So "12.34" becomes "123"
                // and then "012.3", and ".5" becomes "5" and then "000.5".
                valueFront = cCommonMethods.SubString(value, 0, index);
                valueRear = cCommonMethods.SubString(value, index + 1, 1);
                if (valueFront.Trim().Length > 0 || valueRear.Trim().Length > 0)
                {
                    if (valueRear.Trim().Length == 0)
                        valueRear = "0";

                    if (valueFront.Trim().Length > 3)
                        valueFront = cCommonMethods.SubString(valueFront, valueFront.Length - 3, 3);

                    value = valueFront + valueRear;
                }
                else
                {
                    value = "";
                }
            }
            // A length of zero or above four falls through unchanged. Above four is possible only
            // for a dot-free entry of five or more characters.
            switch (value.Length)
            {
                case 1:
                    return "000." + value;
                case 2:
                    return "00" + cCommonMethods.Left(value, 1) + "." + cCommonMethods.Right(value, 1);
                case 3:
                    return "0" + cCommonMethods.Left(value, 2) + "." + cCommonMethods.Right(value, 1);
                case 4:
                    return cCommonMethods.Left(value, 3) + "." + cCommonMethods.Right(value, 1);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Truncates to FieldSize characters when the trimmed value is longer; a FieldSize of zero
        /// or less sets no limit.
        /// </summary>
        private string CheckSize(IFieldElement fieldElement, string value)
        {
            if (fieldElement.FieldDetail.FieldSize > 0 && value.Trim().Length > fieldElement.FieldDetail.FieldSize)
                return cCommonMethods.Left(value, fieldElement.FieldDetail.FieldSize);
            return value;
        }
    }
}
