/*
 * Checks rule "18 01 05a ON" by handing occurrence 1 of FK10014, the AgeYears setting and
 * occurrence 1 of FK11902 to the fiscal-year edit method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_PreviousTermDeliveries_18_01_05_A : cEdit
    {
        public DAD_ON_PreviousTermDeliveries_18_01_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 01 05a ON", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // FK11902 is also the field checked by the B variant, through a different edit method.
            editMethod?.ON_PreviousTermDeliveries_18_01_05_A(messages, Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears],
                Module.Fields["FK11902"].FieldEdit(1)
                );
        }
    }
}
