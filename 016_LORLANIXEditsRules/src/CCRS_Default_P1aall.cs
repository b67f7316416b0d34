/*
 * On a positive occurrence with FK202003 displaying "Y", writes 26853 into the system values of
 * the eighteen fields FK202004 to FK202021, whatever the report type. All eighteen writes run
 * between SuspendChecks(Disable) and SuspendChecks(Off).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_P1aall : cFunction
    {
        public CCRS_Default_P1aall(IModule module) : base(module, "CCRS_Default_P1aall") { }
        public override void Execute(int occurrenceNumber)
        {
            // Both conditions must hold; occurrence zero, or a display value other than exactly
            // "Y", leaves every field unchanged and checks never suspended.
            if ((occurrenceNumber > 0) && (Module.Fields["FK202003"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                // Suspending here covers the whole run of eighteen writes, not each write on its
                // own.
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK202004"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202005"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202006"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202007"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202008"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202009"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202010"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202011"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202012"].FieldElements[1][eFieldValueKey.System] = "26853";
                // The keys run one after another from FK202004 to FK202021, each given the same
                // code.
                Module.Fields["FK202013"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202014"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202015"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202016"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202017"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202018"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202019"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202020"].FieldElements[1][eFieldValueKey.System] = "26853";
                Module.Fields["FK202021"].FieldElements[1][eFieldValueKey.System] = "26853";
                // This Off call pairs with the Disable call above and runs only after the last of
                // the eighteen writes, on the same path that suspended checks.
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
