/*
 * Checks rule "03 01 09B BC" with the CYear record setting and occurrence 1 of FK10102, FK10107
 * and FK10306: the same inputs as the A variant less the facility number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_HealthCareNumber_03_01_09_B : cEdit
    {
        public DAD_BC_HealthCareNumber_03_01_09_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "03 01 09B BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Nothing is checked when the factory has no edit method for the fiscal year.
            editMethod?.BC_HealthCareNumber_03_01_09_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CYear],
                Module.Fields["FK10102"].FieldEdit(1),
                Module.Fields["FK10107"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1)
                );
        }
    }
}
