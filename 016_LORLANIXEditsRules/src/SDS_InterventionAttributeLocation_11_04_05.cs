using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Attribute Location (11 04 05):  Intervention Attribute Location input is populated according to CIHI standards:A (Alone) or J (Adjunct) 
    /// Error Number: 30402
    /// MED W
    /// </summary>
    
    public class SDS_InterventionAttributeLocation_11_04_05 : cEdit

    {
        /// <summary>
        /// The rule ID "11 04 05" goes to the base class.
        /// </summary>
        public SDS_InterventionAttributeLocation_11_04_05(IModule module, bool externalOccurrence) :
            base(module, "11 04 05", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Every FK21312 occurrence is passed with the caller's occurrence number.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeLocation_11_04_05(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21312"].FieldEdits());
        }
    }
}
