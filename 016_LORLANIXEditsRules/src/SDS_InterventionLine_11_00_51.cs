using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Line (11 00 51): If there are multiple occurrences, each must be unique. This edit prevents duplicate occurrences preventing the upload file from loading.
    /// Error Number: 0
    /// MED A
    /// </summary>
    public class SDS_InterventionLine_11_00_51 : cEdit
    {
        /// <summary>
        /// The rule ID "11 00 51" goes to the base class. It is the identifier for this
        /// intervention line edit.
        /// </summary>
        public SDS_InterventionLine_11_00_51(IModule module, bool externalOccurrence) :
            base(module, "11 00 51", externalOccurrence) 
        {

        }

        /// <summary>
        /// This override reports no messages for any occurrence, so the rule never produces an
        /// error as written.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            
        }
    }
}
