/*
 * Edit 1202 passes FK30404 alone, with the record's DataElementID setting, to the 1202
 * encounter-sequence method of the fiscal year's edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulatoryRegistrationSequenceNumber_1202 : cEdit
    {
        public NACRS_AmbulatoryRegistrationSequenceNumber_1202(IModule module, bool externalOccurrence) : base(module, "1202", externalOccurrence)
        {
        }

        /// <summary>
        /// Nothing runs for a year the factory has no edit methods for, because of the ?. call.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            editMethod?.AmbulatoryRegistrationEncounterSequenceNumber_1202(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30404"].FieldEdit(1));
        }
    }
}
