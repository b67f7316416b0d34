/*
 * When field FK302222 holds "1" and a positive occurrence is passed, resets the first element of
 * the twenty-one fields FK302201 through FK302221 to "0". Field checks are set to Disable before
 * the resets and back to Off afterwards, so the whole batch runs with checks suspended. Nothing
 * happens for occurrence 0 or for any other value of FK302222.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_Default_Q1v : cFunction
    {
        public MHRS_Default_Q1v(IModule module)
            : base(module, "MHRS_Default_Q1v")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // The trigger and the targets are read and written at element 1 whatever the
            // occurrence number; that number only acts as a gate above zero.
            if (occurrenceNumber > 0 && Module.Fields["FK302222"].FieldElements[1][eFieldValueKey.System] == "1")
            {
                // Nothing added between this call and the matching Off call may return early, or
                // checks would stay disabled.
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK302201"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302202"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302203"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302204"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302205"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302206"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302207"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302208"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302209"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302210"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302211"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302212"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302213"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302214"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302215"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302216"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302217"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302218"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302219"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302220"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK302221"].FieldElements[1][eFieldValueKey.System] = "0";

                // Restores normal checking once all twenty-one fields have been zeroed.
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
