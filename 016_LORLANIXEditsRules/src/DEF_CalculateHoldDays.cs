/*
 * Computes one hold-day count from the FK2070508 and FK2070509 dates into FK2070510, always on
 * element 1. The occurrence number only gates the run, so any positive value gives the same
 * result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DEF_CalculateHoldDays : cFunction
    {
        public DEF_CalculateHoldDays(LORLANIX.ClassInterfaces.IModule module) : base(module, "DEF_HoldDays") {}
        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                CalculateHoldDays();
            }
        }

        private void CalculateHoldDays()
        {
            if (Common.cCommonMethods.IsDate(Module.Fields["FK2070508"].FieldElements[1][eFieldValueKey.System]) && Common.cCommonMethods.IsDate(Module.Fields["FK2070509"].FieldElements[1][eFieldValueKey.System]))
            {
                long detailDays = (long)Common.cCommonMethods.DateDiffDays(Module.Fields["FK2070508"].FieldElements[1][eFieldValueKey.System], Module.Fields["FK2070509"].FieldElements[1][eFieldValueKey.System]);
                // A negative difference leaves FK2070510 as it was, and a zero difference is
                // stored as "1", so two dates on the same day count as one day.
                if (detailDays < 0L)
                {
                    return;
                }
                if (detailDays == 0L)
                {
                    detailDays = 1L;
                }
                Module.Fields["FK2070510"].FieldElements[1][eFieldValueKey.Display] = detailDays.ToString();
            }
            else
            {
                // If either value is not a date, the count is reset to "0" rather than left stale.
                Module.Fields["FK2070510"].FieldElements[1][eFieldValueKey.Display] = "0";
            }
        }
    }
}
