/*
 * Runs edit 10 00 66. It passes the messages, the occurrence number and every FK11104 field edit
 * to the fiscal-year edit methods from DAD_EditMethodFactory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_66 : cEdit
    {
        public DAD_DiagnosisCode_10_00_66(IModule module, bool externalOccurrence) : base(module, "10 00 66", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When there is no edit-method set for the fiscal year, no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_66(messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits()
                );
        }
    }
}
