using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code:(11 02 51 C):  Intervention code must exist in provincial code set C
    /// Error Number: 30204
    /// MED W
    /// </summary>
    public class SDS_InterventionCode_11_02_51_C : cEdit
    {
        /// <summary>
        /// The rule ID is "11 02 51c".
        /// </summary>
        public SDS_InterventionCode_11_02_51_C(IModule module, bool externalOccurrence) :
            base(module, "11 02 51c", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is sent to the edit as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // This passes the same arguments as 51a and 51b: all FK21309 codes and the first
            // FK20106.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_51_C(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK20106"].FieldEdit(1));
        }
    }
}
