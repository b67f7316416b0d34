/*
 * Passes code "10 01 54" to the cEdit base. Its Validate body is empty, so calling it adds no
 * messages.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisPrefix_10_01_54 : cEdit
    {
        public SDS_DiagnosisPrefix_10_01_54(IModule module, bool externalOccurrence)
            : base(module, "10 01 54", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
        }
    }
}
