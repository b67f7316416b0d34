/*
 * For a positive occurrence where FK22012 is exactly "N", sets FK22013 to "0" and FK22014 to "00".
 * Any other FK22012 value, empty included, leaves both fields unchanged.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class SDS_SetMADE_AlcoholDuringPregnancy : cFunction
    {
        public SDS_SetMADE_AlcoholDuringPregnancy(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetMADE_AlcoholDuringPregnancy")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0 && this.Module.Fields["FK22012"].FieldElements[1][eFieldValueKey.System] == "N")
            {
                this.Module.Fields["FK22013"].FieldElements[1][eFieldValueKey.System] = "0";
                this.Module.Fields["FK22014"].FieldElements[1][eFieldValueKey.System] = "00";
            }
        }
    }
}
