/*
 * Edit 1101 gets the edit methods for the record's fiscal year and runs
 * AmbulatoryRegistrationNumber_1101 on fields FK30403 and FK30404.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulatoryRegistrationNumber_1101 : cEdit
    {
        public NACRS_AmbulatoryRegistrationNumber_1101(IModule module, bool externalOccurrence) : base(module, "1101", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // When the factory yields null for that year, ?. skips the call and nothing is
            // reported.
            editMethod?.AmbulatoryRegistrationNumber_1101(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30403"].FieldEdit(1), Module.Fields["FK30404"].FieldEdit(1));
        }
    }
}
