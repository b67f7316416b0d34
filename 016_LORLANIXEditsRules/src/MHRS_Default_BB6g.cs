/*
 * For record types A and S, sets the six fields FK300308 to FK300313 to the code 300370 when field
 * FK300314 holds "1". Field checks are suspended during these writes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_Default_BB6g : cFunction
    {
        public MHRS_Default_BB6g(IModule module)
            : base(module, "MHRS_Default_BB6g")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // The record type is read from the record settings, and any type other than A or S
            // ends the rule before any field is touched.
            string newBornType = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (newBornType != "A" && newBornType != "S")
                return;

            if (occurrenceNumber > 0 && Module.Fields["FK300314"].FieldElements[1][eFieldValueKey.System] == "1")
            {
                // Checks are disabled for the six writes and set back to Off afterwards; keep this
                // pair together when adding fields.
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK300308"].FieldElements[1][eFieldValueKey.System] = "300370";
                Module.Fields["FK300309"].FieldElements[1][eFieldValueKey.System] = "300370";
                Module.Fields["FK300310"].FieldElements[1][eFieldValueKey.System] = "300370";
                Module.Fields["FK300311"].FieldElements[1][eFieldValueKey.System] = "300370";
                Module.Fields["FK300312"].FieldElements[1][eFieldValueKey.System] = "300370";
                Module.Fields["FK300313"].FieldElements[1][eFieldValueKey.System] = "300370";

                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
