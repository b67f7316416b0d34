/*
 * Runs edit 10 00 60a. It looks up the fiscal-year edit methods and gives them the messages, the
 * occurrence number and the full FK11104 and FK11105 edit lists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_60_A : cEdit
    {
        /// <summary>
        /// The code "10 00 60a" goes to cEdit along with the module and the external-occurrence
        /// flag.
        /// </summary>
        public DAD_DiagnosisCode_10_00_60_A(IModule module, bool externalOccurrence) : base(module, "10 00 60a", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null result from the factory skips this edit entirely.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_60_A(messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits()
                );
        }
    }
}
