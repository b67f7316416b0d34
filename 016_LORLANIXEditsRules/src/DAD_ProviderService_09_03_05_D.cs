/*
 * Runs edit 09 03 05D. It passes the record's AgeYears and the full FK11005 and FK11003 edit lists
 * to the edit methods for the record's fiscal year. Its occurrence number is set to 0 when the
 * edit is external.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProviderService_09_03_05_D : cEdit
    {
        public DAD_ProviderService_09_03_05_D(IModule module, bool externalOccurrence) : base(module, "09 03 05D", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The caller's value is unaffected, because the int is passed by value. The reset
            // precedes the call that reads it.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // The order is AgeYears, FK11005, FK11003. If Create returns null, no argument is read
            // and no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_09_03_05_D(messages, occurrenceNumber,
       Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.AgeYears],
                   Module.Fields["FK11005"].FieldEdits(),
          Module.Fields["FK11003"].FieldEdits()
                   );
        }
    }
}
