/*
 * Runs edit 10 02 16X by passing the messages and the FK11103 and FK11104 edits to the rule object
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_X : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_X(IModule module, bool externalOccurrence)
            : base(module, "10 02 16X", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // FK11103 comes before FK11104 here, the reverse of 10 02 16Y, so the argument order
            // must match this rule's parameters; a null from Create skips everything.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_X(messages,
                Module.Fields["FK11103"].FieldEdits(),
                Module.Fields["FK11104"].FieldEdits()
                );
        }
    }
}
