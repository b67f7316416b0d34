/*
 * Runs edit 10 01 05b. It hands the messages and occurrence number to the fiscal-year edit
 * methods, together with the full edit lists of FK11103, FK11104 and FK11105, in that order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisPrefix_10_01_05_B : cEdit
    {
        public DAD_DiagnosisPrefix_10_01_05_B(IModule module, bool externalOccurrence) : base(module, "10 01 05b", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The three lists go in the order FK11103, FK11104, FK11105. When Create returns null,
            // none of them is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_05_B(messages,
                         occurrenceNumber,
                         Module.Fields["FK11103"].FieldEdits(),
                         Module.Fields["FK11104"].FieldEdits(),
                         Module.Fields["FK11105"].FieldEdits()
                         );
        }
    }
}
