/*
 * Runs edit 10 01 52. It sends all FK11103 field edits and the single FK10405 edit from
 * FieldEdit(1) to the fiscal-year edit methods. An external edit has its occurrence number forced
 * to 0.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisPrefix_10_01_52 : cEdit
    {
        public DAD_DiagnosisPrefix_10_01_52(IModule module, bool externalOccurrence) : base(module, "10 01 52", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The caller's occurrence number is replaced only inside this method, because an int
            // parameter is passed by value.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // FK10405 contributes one edit via FieldEdit(1), not its whole list.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_52(messages,
                        occurrenceNumber,
                        Module.Fields["FK11103"].FieldEdits(),
                        Module.Fields["FK10405"].FieldEdit(1)
                        );
        }
    }
}
