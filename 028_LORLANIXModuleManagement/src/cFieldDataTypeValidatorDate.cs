/*
 * Validates date and date-time field input against the date format of the field's record profile
 * and leaves the accepted text in Value. Validate first reshapes the input with FormatValue,
 * treats an empty result or one containing an underscore as a blank Pass, and then hands off to
 * ValidateValue. Interchange skips the reshaping and validates the raw text. Date-time input is
 * split into a 10-character date and an optional 6-character time tail, and only the date part is
 * checked. Every failure resets Value to empty.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldDataTypeValidatorDate : IFieldDataTypeValidator
    {
        internal cFieldDataTypeValidatorDate(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
            Value = "";
        }

        private ICoreControlDetail CoreControlDetail
        {
            get; 
            set;
        }

        public string Value 
        { 
            get; 
            private set; 
        }

        public eInputProcessStatus Validate(IFieldElement fieldElement, string value)
        {
            value = FormatValue(fieldElement, value);
            // A result containing an underscore anywhere counts as blank, not as a failure, so
            // Value is cleared and Pass is returned.
            if (value.Length == 0 || cCommonMethods.InStr(value, "_") >= 0)
            {
                Value = "";
                return eInputProcessStatus.Pass;
            }
            return ValidateValue(fieldElement, value);
        }

        public eInputProcessStatus Interchange(IFieldElement fieldElement, string value)
        {
            return ValidateValue(fieldElement, value);
        }

        /// <summary>
        /// Returns false only when both values are null or whitespace; any other pair returns true,
        /// including two equal non-empty values.
        /// </summary>
        public bool CheckAudit(string currentValue, string changeValue)
        {
            // No save when both values are empty.
            if (currentValue == null || currentValue.Trim().Length == 0) 
            {
                if (changeValue == null || changeValue.Trim().Length == 0)
                {
                    return false;
                }
            }
            return true;
        }

        private eInputProcessStatus ValidateValue(IFieldElement fieldElement, string value)
        {
            if (value.Trim().Length == 0)
            { 
                Value = "";
                return eInputProcessStatus.Pass;
            }
            // Date-time values are judged by their date part alone; the time tail is carried
            // through unchecked.
            if (fieldElement.FieldDetail.FieldDataType == eFieldDataType.DateTime)
            {
                return ValidateValueDateTime(fieldElement, value);
            }
            if (cCommonMethods.IsDateFormat(value))
            { 
                Value = value;
                return eInputProcessStatus.Pass;
            }
            Value = "";
            return eInputProcessStatus.Fail;
        }

        private eInputProcessStatus ValidateValueDateTime(IFieldElement fieldElement, string value)
        {
            // For a 16-character value the last 6 characters are kept as the time. Any other
            // length keeps only the first 10 characters, so on the Interchange path a 12-character
            // value loses its last 2.
            string Date = cCommonMethods.Left(value, 10);
            string Time = "";
            if (value.Length == 16)
            { 
                Time = cCommonMethods.Right(value, 6);
            }
            if (cCommonMethods.IsDateFormat(Date))
            {
                Value = Date + Time;
                return eInputProcessStatus.Pass;
            }
            Value = "";
            return eInputProcessStatus.Fail;
        }

        private string FormatValue(IFieldElement fieldElement, string value)
        {
            if (fieldElement.FieldDetail.FieldDataType == eFieldDataType.DateTime)
            {
                return FormatValueDateTime(fieldElement, value);
            }
            // Plain date input that is empty or longer than 10 characters becomes empty, which
            // Validate then accepts as a blank Pass.
            if (value.Length == 0 || value.Length > 10)
            {
                return "";
            }
            return cCommonMethods.FormatDateSystem(CoreControlDetail.Profile.GetProfileElement(fieldElement.FieldDetail.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), value, false);
        }

        private string FormatValueDateTime(IFieldElement fieldElement, string value)
        {
          // Only 10- and 16-character inputs get through; anything else becomes empty and is
          // accepted as blank by Validate.
          if (value.Length == 0 || (value.Length != 10 && value.Length != 16))
            {
                return "";
            }
            string Date = cCommonMethods.Left(value, 10);
            string Time = "";
            if (value.Length == 16)
            { 
                Time = cCommonMethods.Right(value, 6);
            }
            // Only the date part is passed through the profile's date format; the time tail is
            // appended unchanged.
            Date = cCommonMethods.FormatDateSystem(CoreControlDetail.Profile.GetProfileElement(fieldElement.FieldDetail.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), Date, false);

            return Date + Time;
        }
    }
}
