/*
 * Runs edit 15 17 16:02 by handing the MentalHealthFlag setting and the index-1 entries of
 * FK11618, FK11619, FK11616 and FK11617, with the messages, to the rule object chosen by fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthTypeOfRestraint02_15_17_16 : cEdit
    {
        public DAD_MentalHealthTypeOfRestraint02_15_17_16(IModule module, bool externalOccurrence)
            : base(module, "15 17 16:02", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike the other restraint edits, this one passes no FK10903 set, only four single
            // entries whose order must match the rule's parameters; a null from Create skips
            // everything.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthTypeOfRestraint02_15_17_16(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthFlag],
                Module.Fields["FK11618"].FieldEdit(1),
                Module.Fields["FK11619"].FieldEdit(1),
                Module.Fields["FK11616"].FieldEdit(1),
                Module.Fields["FK11617"].FieldEdit(1)
                );
        }
    }
}
