/*
 * Raises the module's CheckDiagnosisLinks user-response request through OnNeedUserResponse for the
 * given occurrence. An occurrence number of 0 or below raises nothing.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class SDS_CheckDiagnosisLinks : cFunction
    {
        public SDS_CheckDiagnosisLinks(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_CheckDiagnosisLinks")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                this.Module.OnNeedUserResponse(eNeedUserResponseType.CheckDiagnosisLinks, occurrenceNumber);
            }
        }
    }
}
