/*
 * Runs edit 4414 on the FieldEdit(1) values of FK30704 and FK30409, using the edit method object
 * selected by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_MainProblemCode_4414 : cEdit
    {
        public NACRS_MainProblemCode_4414(IModule module, bool externalOccurrence) : base(module, "4414", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // In this signature LastResult precedes messages, and no occurrence number is passed.
            // If Create returns null, the call is skipped.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProblemCode_4414(Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult], messages,
                Module.Fields["FK30704"].FieldEdit(1),
                Module.Fields["FK30409"].FieldEdit(1));
        }
    }
}
