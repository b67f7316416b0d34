/*
 * Runs check DEF 000001 by passing the start (FK2070405) and end (FK2070406) field edit lists to
 * the edit-method set chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DEF_DetailStarEndDate_Check : cEdit
    {
        public DEF_DetailStarEndDate_Check(IModule module, bool externalOccurrence) : base(module, "DEF 000001", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the factory yields null for a fiscal year, the null-conditional call skips the
            // check and no message is produced.
            DEF_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                    .DEF_DetailStartEndDate_Check(messages, occurrenceNumber, Module.Fields["FK2070405"].FieldEdits(), Module.Fields["FK2070406"].FieldEdits());
                
            return;
        }

    }

}
