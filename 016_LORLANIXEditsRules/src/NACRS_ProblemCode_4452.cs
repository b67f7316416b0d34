/*
 * Runs edit 4452 on the FieldEdits() of FK30704, FK30703 and FK30806, passing the last result and
 * an occurrence number to the edit method selected by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_4452 : cEdit
    {
        public NACRS_ProblemCode_4452(IModule module, bool externalOccurrence) : base(module, "4452", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences are reported as 0, so an incoming 4 is passed as 0. Otherwise
            // the caller's number is kept.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_4452(Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult], messages, occurrenceNumber,
                Module.Fields["FK30704"].FieldEdits(),
                Module.Fields["FK30703"].FieldEdits(),
                Module.Fields["FK30806"].FieldEdits());
        }
    }
}
