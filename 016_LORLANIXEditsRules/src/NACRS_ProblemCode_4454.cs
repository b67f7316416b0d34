/*
 * Runs edit 4454 by passing the FieldEdit(1) values of FK30704 and FK30703 to MainProblem_4454 on
 * the object chosen by fiscal year. The last result is not passed.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_4454 : cEdit
    {
        public NACRS_ProblemCode_4454(IModule module, bool externalOccurrence) : base(module, "4454", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When ExternalOccurrence is true, the occurrence number becomes 0, so 6 is sent as 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProblem_4454(messages, occurrenceNumber,
                Module.Fields["FK30704"].FieldEdit(1),
                Module.Fields["FK30703"].FieldEdit(1));
        }
    }
}
