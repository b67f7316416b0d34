/*
 * For occurrence 1 or below, copies the system value of the first FK21309 element into FK29998.
 * Higher occurrence numbers leave FK29998 as it is.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class SDS_SetVisitInterventionCode : cFunction
    {
        public SDS_SetVisitInterventionCode(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetVisitInterventionCode")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber <= 1)
            {
                this.Module.Fields["FK29998"].FieldElements[1][eFieldValueKey.System] = this.Module.Fields["FK21309"].FieldElements[1][eFieldValueKey.System];
            }
        }
    }
}
