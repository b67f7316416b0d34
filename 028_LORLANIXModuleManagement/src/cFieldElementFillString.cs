/*
 * Fills a field element for string data by copying its System value, unchanged, into the Display,
 * Entry, Validate and InterfaceOut slots; the stored core control detail is not read.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldElementFillString : IFieldElementFill
    {
        internal cFieldElementFillString(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
        }

        ICoreControlDetail CoreControlDetail { get; set; }

        /// <summary>
        /// Overwrites whatever those four slots held, so System must already be set.
        /// </summary>
        public void Fill(IFieldElement fieldElement)
        {
            fieldElement[eFieldValueKey.Display] = fieldElement[eFieldValueKey.System];
            fieldElement[eFieldValueKey.Entry] = fieldElement[eFieldValueKey.System];
            fieldElement[eFieldValueKey.Validate] = fieldElement[eFieldValueKey.System];
            fieldElement[eFieldValueKey.InterfaceOut] = fieldElement[eFieldValueKey.System];
        }
    }
}
