/*
 * Checks edit "16 99 08 BC" by giving the fiscal-year edit methods FK10014, the record's View
 * setting and the FK11703 collection, with the occurrence to check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_ProjectNumber_16_99_08 : cEdit
    {
        public DAD_BC_ProjectNumber_16_99_08(IModule module, bool externalOccurrence)
            : base(module, "16 99 08 BC", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences are checked as occurrence 0 rather than the caller's number.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.BC_ProjectNumber_16_99_08(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.View], Module.Fields["FK11703"].FieldEdits());
        }
    }
}
