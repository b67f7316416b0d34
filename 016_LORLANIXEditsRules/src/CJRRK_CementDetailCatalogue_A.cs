/*
 * Edit "74a" checks field FK51406 by passing its FieldEdits(), the occurrence number and the
 * messages to CementDetailCatalogue_73_1 of the method set for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_CementDetailCatalogue_A : cEdit
    {
        public CJRRK_CementDetailCatalogue_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "74a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null for this fiscal year, ?. skips the call and the FK51406
            // lookup.
            f?.CementDetailCatalogue_73_1(
                messages,
                occurrenceNumber,
                Module.Fields["FK51406"].FieldEdits());
        }
    }
}
