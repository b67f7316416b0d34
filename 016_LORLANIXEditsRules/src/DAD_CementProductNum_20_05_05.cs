/*
 * Runs edit "20 05 05": CementProductNum_20_05_05, on the edit-method object chosen by the
 * record's fiscal year, gets the messages, the occurrence number, the HSToolVersion setting and
 * the FK12908 field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CementProductNum_20_05_05 : cEdit
    {
        public DAD_CementProductNum_20_05_05(IModule module, bool externalOccurrence) : base(module, "20 05 05", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // The reset changes only this call's copy of the parameter.
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CementProductNum_20_05_05(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12908"].FieldEdits()
            );
        }
    }
}
