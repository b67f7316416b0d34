/*
 * Runs edit 4453 by passing the last result, the occurrence number, the FieldEdits() of FK30704
 * and the FieldEdit(1) value of FK30409 to the fiscal-year edit method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_4453 : cEdit
    {
        public NACRS_ProblemCode_4453(IModule module, bool externalOccurrence) : base(module, "4453", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is forwarded as received, whatever ExternalOccurrence holds. A null
            // factory result skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_4453(Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult], messages, occurrenceNumber,
                Module.Fields["FK30704"].FieldEdits(),
                Module.Fields["FK30409"].FieldEdit(1));
        }
    }
}
