/*
 * Runs edit 4908 by passing the last result, the occurrence number and the FieldEdits() results of
 * FK30809 and FK30806 to the edit method selected by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionAttributeLocation_4908 : cEdit
    {
        public NACRS_InterventionAttributeLocation_4908(IModule module, bool externalOccurrence) : base(module, "4908", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Here LastResult comes before messages, and occurrenceNumber is forwarded exactly as
            // received. A null factory result skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeLocation_4908(Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult], messages, occurrenceNumber,
                Module.Fields["FK30809"].FieldEdits(),
                Module.Fields["FK30806"].FieldEdits());
        }
    }
}
