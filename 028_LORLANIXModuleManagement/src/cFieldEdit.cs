/*
 * Carries one occurrence's edit values for a field, all fixed at construction. It also offers
 * helpers that parse the system value as an integer and take pieces of the validate value.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    class cFieldEdit : IFieldEdit
    {
        internal cFieldEdit(string fieldKey, string userHeader, int occurrenceNumber, eFieldStatus fieldStatus, string systemValue, string displayValue, string validateValue)
        {
            this.FieldKey = fieldKey;
            this.UserHeader = userHeader;
            this.OccurrenceNumber = occurrenceNumber;
            this.FieldStatus = fieldStatus;
            this.SystemValue = systemValue;
            this.DisplayValue = displayValue;
            this.ValidateValue = validateValue;
        }

        public string FieldKey { get; private set; }
        public string UserHeader { get; private set; }
        public int OccurrenceNumber { get; private set; }
        public eFieldStatus FieldStatus { get; private set; }
        public string SystemValue { get; private set; }
        public string DisplayValue { get; private set; }
        public string ValidateValue { get; private set; }

        public int SystemValueAsInt
        {
            get { return cCommonMethods.ParseInteger(this.SystemValue); }
        }

        /// <summary>
        /// All three substring helpers pass ValidateValue to cCommonMethods.SubStringUpper; Left
        /// uses a start index of 0.
        /// </summary>
        public string SubString(int startIndex, int length)
        {
            return cCommonMethods.SubStringUpper(this.ValidateValue, startIndex, length);
        }

        public string Left(int length)
        {
            return cCommonMethods.SubStringUpper(this.ValidateValue, 0, length);
        }

        public string Right(int length)
        {
            // The start index is counted back from the end: with ValidateValue "ABCDE", Right(2)
            // passes start 3 and length 2. ValidateValue must be non-null here, because its Length
            // is read.
            return cCommonMethods.SubStringUpper(this.ValidateValue, this.ValidateValue.Length - length, length);
        }
    }
}
