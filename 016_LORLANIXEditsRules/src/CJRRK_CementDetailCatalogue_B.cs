/*
 * Edit "74b" reads the same field FK51406 as edit "74a" but sends it, with the occurrence number
 * and messages, to CementDetailCatalogue_73_2 of the fiscal-year method set.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_CementDetailCatalogue_B : cEdit
    {
        public CJRRK_CementDetailCatalogue_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "74b", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null method set from the factory makes ?. skip the whole call, field lookup
            // included.
            f?.CementDetailCatalogue_73_2(
                messages,
                occurrenceNumber,
                Module.Fields["FK51406"].FieldEdits());
        }
    }
}
