using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code (11 02 56 C): CIHI code is populated in the right format (ICD=A01.0 or A01.0, A02.0 or CCI=1.CA.57.JD-76.GK-AC.11.^Y)
    /// Error Number: 30217
    /// MED A
    /// </summary>
    public class SDS_InterventionCode_11_02_56_C : cEdit
    {
        /// <summary>
        /// The rule ID is "11 02 56c".
        /// </summary>
        public SDS_InterventionCode_11_02_56_C(IModule module, bool externalOccurrence) :
            base(module, "11 02 56c", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is passed as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Besides FK21309 and FK21104, every FK21105 occurrence is passed for the format
            // check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_56_C(
                messages,
                occurrenceNumber, 
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21104"].FieldEdits(), 
                Module.Fields["FK21105"].FieldEdits());
        }
    }
}
