/*
 * Fills a date field's value slots from its System value. Display and Entry get the date
 * reformatted by the profile's DateFormat element, while Validate and InterfaceOut keep the System
 * value as stored. A System value that fails the date checks gives "" for Display and Entry only.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldElementFillDate : IFieldElementFill
    {
        internal cFieldElementFillDate(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
        }

        private ICoreControlDetail CoreControlDetail { get; set; }

        public void Fill(IFieldElement fieldElement)
        {
            string formattedValue = FormatValue(fieldElement, fieldElement[eFieldValueKey.System]);

            fieldElement[eFieldValueKey.Display] = formattedValue;
            fieldElement[eFieldValueKey.Entry] = formattedValue;
            fieldElement[eFieldValueKey.Validate] = fieldElement[eFieldValueKey.System];
            fieldElement[eFieldValueKey.InterfaceOut] = fieldElement[eFieldValueKey.System];
        }

        private string FormatValue(IFieldElement fieldElement, string value)
        {
            // DateTime fields take their own path. Other date types must pass IsDateFormat as a
            // whole or are formatted to "".
            if (fieldElement.FieldDetail.FieldDataType == eFieldDataType.DateTime)
                return FormatValueDateTime(fieldElement, value);
            if (!cCommonMethods.IsDateFormat(value))
                return "";
            return cCommonMethods.FormatDateInput(CoreControlDetail.Profile.GetProfileElement(fieldElement.FieldDetail.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), value);
        }

        /// <summary>
        /// Accepts only a trimmed length of 10, a date alone, or 16, a date followed by six more
        /// characters. The first ten characters are formatted and the last six are appended
        /// unchanged, so only the date part follows the profile format.
        /// </summary>
        private string FormatValueDateTime(IFieldElement fieldElement, string value)
        {
            // Any other length returns "" before IsDateFormat is consulted.
            if (value.Trim().Length != 10 && value.Trim().Length != 16)
                return "";
            string valueDate = cCommonMethods.Left(value, 10);
            string valueTime = "";
            if (value.Trim().Length == 16)
                valueTime = cCommonMethods.Right(value, 6);
            if (!cCommonMethods.IsDateFormat(valueDate))
                return "";
            valueDate = cCommonMethods.FormatDateInput(CoreControlDetail.Profile.GetProfileElement(fieldElement.FieldDetail.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), valueDate);
            return valueDate + valueTime;
        }
    }
}
