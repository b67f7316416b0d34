/*
 * Runs edit 09 03 05b. It hands the messages, the occurrence number and the full FK11005 and
 * FK11003 edit lists to the edit methods for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProviderService_09_03_05_B : cEdit
    {
        public DAD_ProviderService_09_03_05_B(IModule module, bool externalOccurrence) : base(module, "09 03 05b", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike variants a, c and d, this one passes the occurrence number unchanged and
            // sends no age. The call is skipped if Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_09_03_05_B(messages,
       occurrenceNumber,
       Module.Fields["FK11005"].FieldEdits(),
       Module.Fields["FK11003"].FieldEdits()
       );
        }
    }
}
