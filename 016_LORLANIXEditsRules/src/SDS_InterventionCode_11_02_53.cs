/*
 * Registers edit 11 02 53 with its module; Validate has an empty body, so this edit never adds to
 * messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_InterventionCode_11_02_53 : cEdit
    {
        public SDS_InterventionCode_11_02_53(IModule module, bool externalOccurrence) :
            base(module, "11 02 53", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            
        }
    }
}
