/*
 * Runs edit 10 02 16Z by forwarding only the messages and the FK11104 edits to the rule object for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_Z : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_Z(IModule module, bool externalOccurrence)
            : base(module, "10 02 16Z", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The rule method takes no occurrence number, and a null from Create makes this call a
            // no-op.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_Z(messages, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
