using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code (11 02 58): Birth date really should exist for all patients with OHIP chapter P codes of 1.CD.58 and 1.CD.96
    /// Error Number: 30221
    /// MED W
    /// </summary>
    public class SDS_InterventionCode_11_02_58 : cEdit
    {
        /// <summary>
        /// The rule ID "11 02 58" goes to the base class.
        /// </summary>
        public SDS_InterventionCode_11_02_58(IModule module, bool externalOccurrence) :
            base(module, "11 02 58", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the full FK21309 and FK21304 lists are passed, with no occurrence index.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_58(
                messages, 
                Module.Fields["FK21309"].FieldEdits(), 
                Module.Fields["FK21304"].FieldEdits());
        }
    }
}
