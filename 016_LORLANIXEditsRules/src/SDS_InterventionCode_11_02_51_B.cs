using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code (11 02 51 B): Intervention code must be present in provincial or national substantive code set B
    /// Error Number: 30203
    /// MED W
    /// </summary>
    public class SDS_InterventionCode_11_02_51_B : cEdit
    {
        /// <summary>
        /// The rule ID is "11 02 51b", a sibling of 51a that uses the same inputs.
        /// </summary>
        public SDS_InterventionCode_11_02_51_B(IModule module, bool externalOccurrence) :
            base(module, "11 02 51b", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is passed to the edit as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // This passes the same arguments as 11 02 51 A. Only the year's edit method decides
            // which code set is checked.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_51_B(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK20106"].FieldEdit(1));
        }
    }
}
