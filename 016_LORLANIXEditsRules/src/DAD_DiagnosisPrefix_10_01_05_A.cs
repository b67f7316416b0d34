/*
 * Runs edit 10 01 05a. It gets the fiscal-year edit methods from DAD_EditMethodFactory and passes
 * them the messages, the occurrence number and every FK11103 field edit.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisPrefix_10_01_05_A : cEdit
    {
        public DAD_DiagnosisPrefix_10_01_05_A(IModule module, bool externalOccurrence) : base(module, "10 01 05a", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result skips the check without a message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_05_A(messages,
                occurrenceNumber,
                Module.Fields["FK11103"].FieldEdits()
                );
        }
    }
}
