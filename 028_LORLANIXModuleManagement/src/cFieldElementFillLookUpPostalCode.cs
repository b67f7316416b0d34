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
            // Any non-empty code goes to the lookup. The form value must not be null, or Length
            // throws.
            if (fieldElement[eFieldValueKey.eFormValue].Length != 0)
            {
                fieldElement.FieldDetail.FieldLookUp.Fill(fieldElement);
                return;
            }
            // An empty code clears all derived values, including both descriptions.
            fieldElement[eFieldValueKey.eDataLink] = "";
            fieldElement[eFieldValueKey.eDataOutput] = "";
            fieldElement[eFieldValueKey.eDataSave] = "";
            fieldElement[eFieldValueKey.eFormOutput] = "";
            fieldElement[eFieldValueKey.eChartDescription] = "";
            fieldElement[eFieldValueKey.eLookUpDescription] = "";
        }
    }
}
