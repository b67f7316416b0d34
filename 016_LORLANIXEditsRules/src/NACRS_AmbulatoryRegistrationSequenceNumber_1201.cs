/*
 * Edit 1201 runs the fiscal-year method AmbulatoryRegistrationEncounterSequenceNumber_1201 against
 * FK30404 and FK30403.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulatoryRegistrationSequenceNumber_1201 : cEdit
    {
        public NACRS_AmbulatoryRegistrationSequenceNumber_1201(IModule module, bool externalOccurrence) : base(module, "1201", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The fields go in the opposite order to edit 1101; the called method's parameter
            // order decides their roles, so reordering here changes the check.
            editMethod?.AmbulatoryRegistrationEncounterSequenceNumber_1201(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30404"].FieldEdit(1), Module.Fields["FK30403"].FieldEdit(1));
        }
    }
}
