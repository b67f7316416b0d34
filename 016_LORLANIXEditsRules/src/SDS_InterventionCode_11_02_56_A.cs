using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code (11 02 56 A): CIHI code is populated when code scheme is ICD or CCI
    /// Error Number: 30214
    /// MED A
    /// </summary>
    public class SDS_InterventionCode_11_02_56_A : cEdit
    {
        /// <summary>
        /// The rule ID is "11 02 56a".
        /// </summary>
        public SDS_InterventionCode_11_02_56_A(IModule module, bool externalOccurrence) :
            base(module, "11 02 56a", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is passed as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // FK21309 and FK21104 are passed as whole lists so the edit can match each code with
            // the value at the same position.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_56_A(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21104"].FieldEdits());
        }
    }
}
