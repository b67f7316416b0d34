/*
 * Passes code "10 01 55" to the cEdit base. Validate contains no statements and never touches the
 * messages collection.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisPrefix_10_01_55 : cEdit
    {
        public SDS_DiagnosisPrefix_10_01_55(IModule module, bool externalOccurrence)
            : base(module, "10 01 55", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {

        }
    }

}
