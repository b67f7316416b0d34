/*
 * Runs edit 10 01 05d. It gives the fiscal-year edit methods the messages, the occurrence number
 * and the full FK11103 and FK11104 edit lists, in that order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisPrefix_10_01_05_D : cEdit
    {
        public DAD_DiagnosisPrefix_10_01_05_D(IModule module, bool externalOccurrence) : base(module, "10 01 05d", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null result from the factory leaves messages unchanged.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_05_D(messages,
                     occurrenceNumber,
                     Module.Fields["FK11103"].FieldEdits(),
                     Module.Fields["FK11104"].FieldEdits()
                     );
        }
    }
}
