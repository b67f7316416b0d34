/*
 * Checks rule "18 05 05a ON" by passing occurrence 1 of FK10014, the AgeYears record setting and
 * occurrence 1 of FK11906 to the fiscal-year edit method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_PreviousLiveBirths_18_05_05_A : cEdit
    {
        public DAD_ON_PreviousLiveBirths_18_05_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 05 05a ON", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The ?. call leaves the record unchecked when Create returns null for its fiscal
            // year.
            editMethod?.ON_PreviousLiveBirths_18_05_05_A(messages, Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears],
                Module.Fields["FK11906"].FieldEdit(1)
                );
        }
    }
}
