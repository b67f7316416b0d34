using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Attribute Status (11 03 05 B): Intervention Attribute Status = 1 should exist if Intervention Code has exactly 2 codes in Chapter P Code Value (007.123)  and (007.125) 
    /// Error Number: 30311
    /// MED A
    /// </summary>
    public class SDS_InterventionAttributeStatus_11_03_05_B : cEdit
    {
        /// <summary>
        /// The rule ID is "11 03 05b".
        /// </summary>
        public SDS_InterventionAttributeStatus_11_03_05_B(IModule module, bool externalOccurrence) :
            base(module, "11 03 05b", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is passed as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Status, code and FK21104 lists are all passed, because the expected status depends
            // on how many codes are present.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeStatus_11_03_05_B(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21311"].FieldEdits(),
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21104"].FieldEdits());
        }
    }
}
