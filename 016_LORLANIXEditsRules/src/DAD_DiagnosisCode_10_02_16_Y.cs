/*
 * Runs edit 10 02 16Y by giving the fiscal-year rule object the messages, then the FK11104 and
 * FK11103 edits, without an occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_Y : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_Y(IModule module, bool externalOccurrence)
            : base(module, "10 02 16Y", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

          // FK11104 comes first here, unlike 10 02 16X, and the call is skipped when Create
          // returns null.
          DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_Y(messages, Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11103"].FieldEdits()
                );

        }
    }
}
