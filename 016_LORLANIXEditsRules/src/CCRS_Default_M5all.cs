/*
 * On a positive occurrence with FK201752 displaying "Y", writes 26808 into the system values of
 * the nine fields FK201753 to FK201761, whatever the report type. The writes run between
 * SuspendChecks(Disable) and SuspendChecks(Off).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_M5all : cFunction
    {
        public CCRS_Default_M5all(IModule module) : base(module, "CCRS_Default_M5all") { }
        public override void Execute(int occurrenceNumber)
        {
            // Both conditions must hold: a positive occurrence and a display value of exactly "Y";
            // otherwise nothing is suspended or written.
            if ((occurrenceNumber > 0) && (Module.Fields["FK201752"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201753"].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields["FK201754"].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields["FK201755"].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields["FK201756"].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields["FK201757"].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields["FK201758"].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields["FK201759"].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields["FK201760"].FieldElements[1][eFieldValueKey.System] = "26808";
                Module.Fields["FK201761"].FieldElements[1][eFieldValueKey.System] = "26808";
                // Checks are resumed only here, after all nine writes, matching the single Disable
                // call above.
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
