/*
 * Runs edit "4511_2018" through the edit-methods object that NACRS_EditMethodFactory picks by
 * fiscal year, passing the record's YearQuarter setting and values from FK30704, FK30409, FK30814
 * and FK30806.
 */
namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_4511_2018 : cEdit
    {
        public NACRS_ProblemCode_4511_2018(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
        : base(module, "4511_2018", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            var editMethods = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK30704 is passed twice, once as FieldEdit(1) and once as its whole FieldEdits()
            // set, and FK30806 also goes in as a set. The call is skipped if the factory returns
            // null.
            editMethods?.ProblemCode_4511_2018(messages,
                Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.YearQuarter],
                Module.Fields["FK30704"].FieldEdit(1),
                Module.Fields["FK30704"].FieldEdits(),
                Module.Fields["FK30409"].FieldEdit(1),
                Module.Fields["FK30814"].FieldEdit(1),
                Module.Fields["FK30806"].FieldEdits());
        }
    }
}
