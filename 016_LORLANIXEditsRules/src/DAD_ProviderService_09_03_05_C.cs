/*
 * Runs edit 09 03 05c. It sends AgeYears from the record settings, all FK11005 edits and all
 * FK11003 edits to the fiscal-year edit methods. An external edit reports with occurrence number
 * 0.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProviderService_09_03_05_C : cEdit
    {
        public DAD_ProviderService_09_03_05_C(IModule module, bool externalOccurrence) : base(module, "09 03 05c", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This replaces only the local parameter value, and it must happen before the call
            // that reads it.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // The arguments are positional: AgeYears, then FK11005, then FK11003. A null factory
            // result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_09_03_05_C(messages, occurrenceNumber,
       Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.AgeYears],
                   Module.Fields["FK11005"].FieldEdits(),
          Module.Fields["FK11003"].FieldEdits()
                   );
        }
    }
}
