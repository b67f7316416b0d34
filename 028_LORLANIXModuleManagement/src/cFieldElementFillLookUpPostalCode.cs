/*
 * Fills a postal-code lookup field. Any non-empty System value, numeric or not, goes to the
 * field's FieldLookUp to fill the slots, and an empty one clears all six slots instead.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldElementFillLookUpPostalCode : IFieldElementFill
    {
        internal cFieldElementFillLookUpPostalCode(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
        }

        private ICoreControlDetail CoreControlDetail { get; set; }

        public void Fill(IFieldElement fieldElement)
        {
            // Returning right after the lookup keeps the clearing below from overwriting what the
            // lookup wrote.
            if (fieldElement[eFieldValueKey.System].Length != 0)
            {
                fieldElement.FieldDetail.FieldLookUp.Fill(fieldElement);
                return;
            }
            fieldElement[eFieldValueKey.Display] = "";
            fieldElement[eFieldValueKey.Entry] = "";
            fieldElement[eFieldValueKey.Validate] = "";
            fieldElement[eFieldValueKey.InterfaceOut] = "";
            fieldElement[eFieldValueKey.Description] = "";
            fieldElement[eFieldValueKey.ValidDesc] = "";
        }
    }
}
