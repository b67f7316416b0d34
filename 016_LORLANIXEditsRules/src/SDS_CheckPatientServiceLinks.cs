/*
 * Raises the module's CheckPatientServiceLinks user-response request through OnNeedUserResponse
 * for the given occurrence. An occurrence number of 0 or below raises nothing.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class SDS_CheckPatientServiceLinks : cFunction
    {
        public SDS_CheckPatientServiceLinks(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_CheckPatientServiceLinks")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                this.Module.OnNeedUserResponse(eNeedUserResponseType.CheckPatientServiceLinks, occurrenceNumber);
            }
        }
    }
}
