/*
 * Checks rule "18 02 05a ON" by passing occurrence 1 of FK10014, the AgeYears setting and
 * occurrence 1 of FK11903 to the edit method chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_PreviousPreTermDeliveries_18_02_05_A : cEdit
    {
        public DAD_ON_PreviousPreTermDeliveries_18_02_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 02 05a ON", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The B variant takes these same three inputs; only the edit method called differs.
            editMethod?.ON_PreviousPreTermDeliveries_18_02_05_A(messages, Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears],
                Module.Fields["FK11903"].FieldEdit(1)
                );
        }
    }
}
