/*
 * Runs edit 4455 through MainProblem_4455, passing the last result, the FieldEdit(1) values of
 * FK30704 and FK30703, and the FieldEdits() of FK30704.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_4455 : cEdit
    {
        public NACRS_ProblemCode_4455(IModule module, bool externalOccurrence) : base(module, "4455", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences are forwarded as 0, so a call made with 2 reaches the method as
            // 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // FK30704 appears twice, once as FieldEdit(1) and once as FieldEdits(), matching two
            // separate parameters.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProblem_4455(messages, occurrenceNumber,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.Fields["FK30704"].FieldEdit(1),
                Module.Fields["FK30703"].FieldEdit(1),
                Module.Fields["FK30704"].FieldEdits());
        }
    }
}
