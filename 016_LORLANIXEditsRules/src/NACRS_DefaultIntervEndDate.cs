/*
 * Copies FK30804's system value into FK30820 on the same occurrence when FK30804's display text is
 * a date and FK30820's is not, so a date already present in FK30820 is never overwritten.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class NACRS_DefaultIntervEndDate : cFunction
    {
        public NACRS_DefaultIntervEndDate(IModule module) : base(module, "NACRS_DefaultIntervEndDate")
        {
            // Put Action after start date field INTERVENTION START DATE (NACRS) in field group intervention details
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {

                // The test reads display text while the copy moves the system value, and
                // occurrence 0 is skipped.
                if (cCommonMethods.IsDate(Module.Fields["FK30804"].FieldElements[occurrenceNumber][eFieldValueKey.Display]) && !cCommonMethods.IsDate(Module.Fields["FK30820"].FieldElements[occurrenceNumber][eFieldValueKey.Display]))
                {
                    Module.Fields["FK30820"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK30804"].FieldElements[occurrenceNumber][eFieldValueKey.System];
                }
            }
        }
    }
}
