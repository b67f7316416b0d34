/*
 * Resets the system values of fields FK303011, FK303012 and FK303010 to "0" for the occurrence
 * passed in.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_ClearIntervAttributes : cFunction
    {
        public MHRS_ClearIntervAttributes(IModule module)
            : base(module, "MHRS_ClearIntervAttributes")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // Zero or negative occurrence numbers are ignored, so nothing is written unless a
            // concrete occurrence was passed.
            if (occurrenceNumber > 0)
            {
                Module.Fields["FK303011"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
                Module.Fields["FK303012"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
                Module.Fields["FK303010"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
            }
        }
    }
}
