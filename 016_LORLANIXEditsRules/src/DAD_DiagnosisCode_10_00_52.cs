/*
 * Runs edit 10 00 52. It gets the fiscal-year edit methods from DAD_EditMethodFactory and passes
 * them the messages, the occurrence number and every FK11104 field edit.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_52 : cEdit
    {
        public DAD_DiagnosisCode_10_00_52(IModule module, bool externalOccurrence) : base(module, "10 00 52", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The call is skipped when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_52(messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits()
   );
        }
    }
}
