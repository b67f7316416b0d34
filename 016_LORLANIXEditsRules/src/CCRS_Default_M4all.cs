/*
 * On a positive occurrence with FK201732 displaying "Y", writes 26803 into the system values of
 * the seven fields FK201733 to FK201739, whatever the report type. Field checks are suspended
 * around the writes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_M4all : cFunction
    {
        public CCRS_Default_M4all(IModule module) : base(module, "CCRS_Default_M4all") { }
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence zero never sets these defaults, and neither does a display value other
            // than exactly "Y".
            if ((occurrenceNumber > 0) && (Module.Fields["FK201732"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201733"].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields["FK201734"].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields["FK201735"].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields["FK201736"].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields["FK201737"].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields["FK201738"].FieldElements[1][eFieldValueKey.System] = "26803";
                Module.Fields["FK201739"].FieldElements[1][eFieldValueKey.System] = "26803";
                // This Off call pairs with the Disable call above and is reached only on the path
                // that made it.
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
