/*
 * Seeds FK2070504 on element 1 from a detail occurrence's FK2070405 System value. It copies the
 * value only when FK2070504 is not yet a date and the detail value is one, so once a date is
 * stored, later detail dates never overwrite it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DEF_SetHeaderStartDate : cFunction
    {
        public DEF_SetHeaderStartDate(LORLANIX.ClassInterfaces.IModule module) : base(module, "DEF_HeaderStartDate") {}
        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                SetHeaderStartDate(occurrenceNumber);
            }
        }

        private void SetHeaderStartDate(int occurrenceNumber)
        {
            if (!Common.cCommonMethods.IsDate(Module.Fields["FK2070504"].FieldElements[1][eFieldValueKey.System]) && Common.cCommonMethods.IsDate(Module.Fields["FK2070405"].FieldElements[occurrenceNumber][eFieldValueKey.System]))
            {
                Module.Fields["FK2070504"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK2070405"].FieldElements[occurrenceNumber][eFieldValueKey.System];
            }
        }
    }
}
