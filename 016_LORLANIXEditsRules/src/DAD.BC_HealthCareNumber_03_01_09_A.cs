/*
 * Checks rule "03 01 09A BC", handing the fiscal-year edit method the CYear and facility number
 * record settings plus occurrence 1 of FK10102, FK10107 and FK10306.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_HealthCareNumber_03_01_09_A : cEdit
    {
        public DAD_BC_HealthCareNumber_03_01_09_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "03 01 09A BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // No FK10014 value is passed here; the first argument after the messages is the CYear
            // setting, read through the record indexer.
            editMethod?.BC_HealthCareNumber_03_01_09_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CYear],
                Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                Module.Fields["FK10102"].FieldEdit(1),
                Module.Fields["FK10107"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1)
                );
        }
    }
}
