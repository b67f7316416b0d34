/*
 * Runs edit 45a52_45i52 on the FieldEdits() of FK30704 and FK30703, passing messages and an
 * occurrence number to the fiscal-year edit method. The last result is not passed.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a52_45i52 : cEdit
    {
        public NACRS_ProblemCode_45a52_45i52(IModule module, bool externalOccurrence) : base(module, "45a52_45i52", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences are sent as 0, so an incoming 5 reaches ProblemCode_45a52_45i52
            // as 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a52_45i52(messages, occurrenceNumber,
                Module.Fields["FK30704"].FieldEdits(),
                Module.Fields["FK30703"].FieldEdits());
        }
    }
}
