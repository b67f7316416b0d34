/*
 * Runs edit 10 02 16W by handing the messages and three field edit sets, FK11104, FK11103 and
 * FK11309, to the rule object chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_W : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_W(IModule module, bool externalOccurrence)
                    : base(module, "10 02 16W", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The rule method receives no occurrence number, only the messages and the fields in
            // this order; a null from Create skips the whole call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_W(messages, Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11103"].FieldEdits(),
                Module.Fields["FK11309"].FieldEdits());
        }
    }
}
