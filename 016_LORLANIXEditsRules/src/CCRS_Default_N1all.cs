/*
 * On a positive occurrence with FK201803 displaying "Y", writes 26818 into the system values of
 * FK201804, FK201805 and FK201806. The writes run between SuspendChecks(Disable) and
 * SuspendChecks(Off).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_N1all : cFunction
    {
        public CCRS_Default_N1all(IModule module) : base(module, "CCRS_Default_N1all") { }
        public override void Execute(int occurrenceNumber)
        {
            // Any other display value, or occurrence zero, changes nothing.
            if ((occurrenceNumber > 0) && (Module.Fields["FK201803"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201804"].FieldElements[1][eFieldValueKey.System] = "26818";
                Module.Fields["FK201805"].FieldElements[1][eFieldValueKey.System] = "26818";
                Module.Fields["FK201806"].FieldElements[1][eFieldValueKey.System] = "26818";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
