/*
 * Runs edit 09 03 05a. It passes the record's AgeYears setting, all FK11005 edits and all FK11003
 * edits to the fiscal-year edit methods. For an external edit, the occurrence number is replaced
 * with 0 beforehand.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProviderService_09_03_05_A : cEdit
    {
        public DAD_ProviderService_09_03_05_A(IModule module, bool externalOccurrence) : base(module, "09 03 05a", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The reset must come before the call, which reads occurrenceNumber. Only the local
            // copy changes.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // The order is AgeYears, then FK11005, then FK11003. If Create returns null, none of
            // them is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_09_03_05_A(messages, occurrenceNumber,
       Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.AgeYears],
                   Module.Fields["FK11005"].FieldEdits(),
          Module.Fields["FK11003"].FieldEdits()
                   );
        }
    }
}
