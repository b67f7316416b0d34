/*
 * On a positive occurrence with FK201772 displaying "Y", writes 26813 into the system values of
 * the six fields FK201773 to FK201778, whatever the report type. Field checks are suspended by
 * SuspendChecks(Disable) and resumed by SuspendChecks(Off) around the writes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_M6all : cFunction
    {
        public CCRS_Default_M6all(IModule module) : base(module, "CCRS_Default_M6all") { }
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence zero, or any display value other than exactly "Y", leaves all six fields
            // as they were.
            if ((occurrenceNumber > 0) && (Module.Fields["FK201772"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201773"].FieldElements[1][eFieldValueKey.System] = "26813";
                Module.Fields["FK201774"].FieldElements[1][eFieldValueKey.System] = "26813";
                Module.Fields["FK201775"].FieldElements[1][eFieldValueKey.System] = "26813";
                Module.Fields["FK201776"].FieldElements[1][eFieldValueKey.System] = "26813";
                Module.Fields["FK201777"].FieldElements[1][eFieldValueKey.System] = "26813";
                Module.Fields["FK201778"].FieldElements[1][eFieldValueKey.System] = "26813";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
