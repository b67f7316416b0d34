/*
 * Edit "61a" hands field FK51306's FieldEdits(), the occurrence number and the messages to
 * PatellarComponentCatalogue_61_1 of the fiscal-year method set.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatellarComponentCatalogue_A : cEdit
    {
        public CJRRK_PatellarComponentCatalogue_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "61a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null factory result for this fiscal year skips the call and the FK51306 lookup.
            f?.PatellarComponentCatalogue_61_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51306"].FieldEdits());
        }
    }
}
