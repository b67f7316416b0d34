/*
 * Fills a lookup field's value slots. A numeric, non-zero System value is handed to the field's
 * FieldLookUp, and for ChartText fields the Entry slot it produced is then rewritten with the
 * profile's chart mask. Any other System value, such as "", "0" or text, clears all six display
 * and validation slots.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldElementFillLookUp : IFieldElementFill
    {
        internal cFieldElementFillLookUp(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
        }

        private ICoreControlDetail CoreControlDetail { get; set; }

        public void Fill(IFieldElement fieldElement)
        {
            // FieldLookUp.Fill must run first because FormatValueChart reformats the Entry value
            // that the lookup writes.
            if (cCommonMethods.IsNumber(fieldElement[eFieldValueKey.System]) && fieldElement[eFieldValueKey.System] != "0")
            {
                fieldElement.FieldDetail.FieldLookUp.Fill(fieldElement);
                FormatValueChart(fieldElement);
            }
            else
            {
                fieldElement[eFieldValueKey.Display] = "";
                fieldElement[eFieldValueKey.Entry] = "";
                fieldElement[eFieldValueKey.Validate] = "";
                fieldElement[eFieldValueKey.InterfaceOut] = "";
                fieldElement[eFieldValueKey.Description] = "";
                fieldElement[eFieldValueKey.ValidDesc] = "";
            }

        }

        private void FormatValueChart(IFieldElement fieldElement)
        {
            // Only ChartText lookups are masked; every other type keeps the Entry value the lookup
            // wrote.
            if (fieldElement.FieldDetail.FieldDataType != eFieldDataType.ChartText)
                return;

            string value = cCommonMethods.FormatChartMask(fieldElement[eFieldValueKey.Entry], CoreControlDetail.Profile.GetProfileElement(fieldElement.FieldDetail.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ChartMask));
            fieldElement[eFieldValueKey.Entry] = value;

        }
    }
}
