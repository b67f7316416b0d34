/*
 * Raises the module's ChecInterventionLinks user-response request through OnNeedUserResponse for
 * the given occurrence. An occurrence number of 0 or below raises nothing.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class SDS_CheckInterventionLinks : cFunction
    {
        public SDS_CheckInterventionLinks(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_CheckInterventionLinks")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                this.Module.OnNeedUserResponse(eNeedUserResponseType.ChecInterventionLinks, occurrenceNumber);
            }
        }
    }
}
