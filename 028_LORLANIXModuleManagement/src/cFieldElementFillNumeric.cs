/*
 * Copies a numeric field's System value unchanged into its Display, Validate and InterfaceOut
 * slots, and into Entry after left zero-padding.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldElementFillNumeric : IFieldElementFill
    {
        internal cFieldElementFillNumeric(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
        }

        ICoreControlDetail CoreControlDetail { get; set; }

        public void Fill(IFieldElement fieldElement)
        {
            fieldElement[eFieldValueKey.Display] = fieldElement[eFieldValueKey.System];
            fieldElement[eFieldValueKey.Validate] = fieldElement[eFieldValueKey.System];
            fieldElement[eFieldValueKey.InterfaceOut] = fieldElement[eFieldValueKey.System];
            // Entry is zero-padded to the field size while the other keys keep the raw value;
            // for example "7" in a size-3 field becomes "007".
            fieldElement[eFieldValueKey.Entry] = ValueZeroFill(fieldElement, fieldElement[eFieldValueKey.System]);
        }

        /// <summary>
        /// Pads only when the field has a positive size and a Number data type. PadLeft never
        /// truncates, so "1234" in a size-3 field stays "1234", and a size of 0 returns the value
        /// as is.
        /// </summary>
        private string ValueZeroFill(IFieldElement fieldElement, string value)
        {
            if (fieldElement.FieldDetail.FieldSize > 0)
            {
                if (fieldElement.FieldDetail.FieldDataType == eFieldDataType.Number ||
                    fieldElement.FieldDetail.FieldDataType == eFieldDataType.Number)
                    return value.PadLeft(fieldElement.FieldDetail.FieldSize, '0');
            }
            return value;
        }

    }
}
