using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Text fields need no lookup, so every display and validation key is the stored value
    /// unchanged.
    /// </summary>
    internal class cFieldElementFillString : IFieldElementFill
    {
        internal cFieldElementFillString(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
        }

        ICoreControlDetail CoreControlDetail { get; set; }

        public void Fill(IFieldElement fieldElement)
        {
            fieldElement[eFieldValueKey.UserCode] = fieldElement[eFieldValueKey.BaseCore];
            fieldElement[eFieldValueKey.Original] = fieldElement[eFieldValueKey.BaseCore];
            fieldElement[eFieldValueKey.ValidateCode] = fieldElement[eFieldValueKey.BaseCore];
            fieldElement[eFieldValueKey.Reconcile] = fieldElement[eFieldValueKey.BaseCore];
        }
    }
}
