/*
 * Fills a time field element by copying its System value, with no reformatting, into Display,
 * Entry, Validate and InterfaceOut, just as the string filler does.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldElementFillTime : IFieldElementFill
    {
        internal cFieldElementFillTime(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
        }

        ICoreControlDetail CoreControlDetail { get; set; }

        /// <summary>
        /// Description is not touched, so any earlier value there is kept.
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
