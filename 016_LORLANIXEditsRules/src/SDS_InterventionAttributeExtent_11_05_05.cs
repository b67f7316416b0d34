using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Attribute Extent (11 05 05):  Intervention Attribute Extent input is populated according to the CIHI standards (S or P)
    /// Error Number: 30502
    /// MED W
    /// </summary>
    
    public class SDS_InterventionAttributeExtent_11_05_05 : cEdit
    {
        /// <summary>
        /// The rule ID "11 05 05" goes to the base class.
        /// </summary>
        public SDS_InterventionAttributeExtent_11_05_05(IModule module, bool externalOccurrence) :
            base(module, "11 05 05", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Every FK21313 occurrence is passed with the caller's occurrence number.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeExtent_11_05_05(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21313"].FieldEdits());
        }
    }
}
