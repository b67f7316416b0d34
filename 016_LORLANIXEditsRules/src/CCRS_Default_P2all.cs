/*
 * On a positive occurrence with FK202052 displaying "Y", writes 26858 into the system values of
 * the five fields FK202053 to FK202057. Field checks are suspended around the writes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_P2all : cFunction
    {
        public CCRS_Default_P2all(IModule module) : base(module, "CCRS_Default_P2all") { }
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence zero, or any display value other than exactly "Y", leaves all five fields
            // unchanged.
            if ((occurrenceNumber > 0) && (Module.Fields["FK202052"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK202053"].FieldElements[1][eFieldValueKey.System] = "26858";
                Module.Fields["FK202054"].FieldElements[1][eFieldValueKey.System] = "26858";
                Module.Fields["FK202055"].FieldElements[1][eFieldValueKey.System] = "26858";
                Module.Fields["FK202056"].FieldElements[1][eFieldValueKey.System] = "26858";
                Module.Fields["FK202057"].FieldElements[1][eFieldValueKey.System] = "26858";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
