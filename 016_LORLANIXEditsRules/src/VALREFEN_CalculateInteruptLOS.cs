/*
 * Fills the interrupt length-of-stay field FK101109 with the whole-day difference between the
 * dates in FK101104 and FK101105 at the same occurrence. A positive occurrence number recomputes
 * only that occurrence. Zero or less walks every FK101109 element and pairs each one with the
 * same-numbered elements of the other two fields.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_CalculateInteruptLOS : cFunction
    {
        public VALREFEN_CalculateInteruptLOS(IModule module) : base(module, "VALREFEN_CalculateInteruptLOS") { Order = 94; }

        /// <summary>
        /// calculates the LOS for an interupt event
        /// </summary>
        /// <param name="occurrenceNumber">0 = re-calculate all elements </param>
        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                SetLOS(Module.Fields["FK101109"].FieldElements[occurrenceNumber],
                       Module.Fields["FK101104"].FieldElements[occurrenceNumber],
                       Module.Fields["FK101105"].FieldElements[occurrenceNumber]);
            }
            else
            {
                foreach (IFieldElement iLOSElem in Module.Fields["FK101109"].FieldElements)
                {
                    SetLOS(iLOSElem,
                           Module.Fields["FK101104"].FieldElements[iLOSElem.OccurrenceNumber],
                           Module.Fields["FK101105"].FieldElements[iLOSElem.OccurrenceNumber]);
                }
            }
        }

        private void SetLOS(IFieldElement siLOS, IFieldElement siSDate, IFieldElement siRDate)
        {
            string returnVal = "";
            // Both values are read as Display text, and if either is not a date the LOS is cleared
            // to an empty string so an old value does not remain.
            if (cCommonMethods.IsDate(siSDate[eFieldValueKey.Display]) && cCommonMethods.IsDate(siRDate[eFieldValueKey.Display]))
            {
                returnVal = cCommonMethods.DateDiffDays(siSDate[eFieldValueKey.Display], siRDate[eFieldValueKey.Display]).ToString();
            }
            siLOS[eFieldValueKey.Display] = returnVal;
        }
    }
}
