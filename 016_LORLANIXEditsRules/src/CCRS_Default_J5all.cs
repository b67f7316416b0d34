/*
 * On a positive occurrence with FK201472 displaying exactly "Y", writes 26723 into the system
 * values of FK201473, FK201474 and FK201475. The writes run between SuspendChecks(Disable) and
 * SuspendChecks(Off).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_J5all : cFunction
    {
        public CCRS_Default_J5all(IModule module) : base(module, "CCRS_Default_J5all") { }
        public override void Execute(int occurrenceNumber)
        {
            // Any other display value, including lowercase "y", changes nothing.
            if ((occurrenceNumber > 0) && (Module.Fields["FK201472"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201473"].FieldElements[1][eFieldValueKey.System] = "26723";
                Module.Fields["FK201474"].FieldElements[1][eFieldValueKey.System] = "26723";
                Module.Fields["FK201475"].FieldElements[1][eFieldValueKey.System] = "26723";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
