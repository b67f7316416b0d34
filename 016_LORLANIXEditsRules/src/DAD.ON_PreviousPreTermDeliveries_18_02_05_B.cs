/*
 * Checks rule "18 02 05b ON" with occurrence 1 of FK10014, the AgeYears setting and occurrence 1
 * of FK11903, the inputs of the A variant.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_PreviousPreTermDeliveries_18_02_05_B : cEdit
    {
        public DAD_ON_PreviousPreTermDeliveries_18_02_05_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 02 05b ON", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Nothing is checked when the factory returns no edit method for the record's fiscal
            // year.
            editMethod?.ON_PreviousPreTermDeliveries_18_02_05_B(messages, Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears],
                Module.Fields["FK11903"].FieldEdit(1)
                );
        }
    }
}
