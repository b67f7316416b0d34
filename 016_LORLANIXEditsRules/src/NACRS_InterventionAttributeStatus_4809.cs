/*
 * Runs edit 4809 by passing the last result, the occurrence number and the FieldEdits() results of
 * FK30806 and FK30808 to the edit method selected by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionAttributeStatus_4809 : cEdit
    {
        public NACRS_InterventionAttributeStatus_4809(IModule module, bool externalOccurrence) : base(module, "4809", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // LastResult precedes messages in this signature, and occurrenceNumber is forwarded as
            // received. Nothing runs if the factory returns null.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeStatus_4809(Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult], messages, occurrenceNumber,
                Module.Fields["FK30806"].FieldEdits(),
                Module.Fields["FK30808"].FieldEdits());
        }
    }
}
