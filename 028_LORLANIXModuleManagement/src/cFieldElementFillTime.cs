using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Time values are copied as stored, with no formatting or padding.
    /// </summary>
    internal class cFieldElementFillTime : IFieldElementFill
    {
        internal cFieldElementFillTime(ICoreControlDetail coreControlDetail)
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
