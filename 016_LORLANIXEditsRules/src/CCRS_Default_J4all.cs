/*
 * On a positive occurrence with FK201462 displaying exactly "Y", writes 26718 into the system
 * values of the four fields FK201463 to FK201466. Field checks are suspended with
 * SuspendChecks(Disable) before the writes and ended with SuspendChecks(Off) after them.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_J4all : cFunction
    {
        public CCRS_Default_J4all(IModule module) : base(module, "CCRS_Default_J4all") { }
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence zero, or any other display value including "y", leaves every field
            // untouched.
            if ((occurrenceNumber > 0) && (Module.Fields["FK201462"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201463"].FieldElements[1][eFieldValueKey.System] = "26718";
                Module.Fields["FK201464"].FieldElements[1][eFieldValueKey.System] = "26718";
                Module.Fields["FK201465"].FieldElements[1][eFieldValueKey.System] = "26718";
                Module.Fields["FK201466"].FieldElements[1][eFieldValueKey.System] = "26718";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
