/*
 * Edit "47c" ties three fields together: TibialInsertManufacturer_47_1 receives FieldEdit(1) of
 * FK50102, FK51204 and FK51104, in that order, with no occurrence number.
 * CJRRK_RecordTypeDesignation_Edits creates it with externalOccurrence set to true.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertManufacturer_C : cEdit
    {
        public CJRRK_TibialInsertManufacturer_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "47c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            var f = CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null, ?. skips the call and all three field lookups; the
            // argument order must match the method's parameters.
            f?.TibialInsertManufacturer_47_1(
                messages,
                Module.Fields["FK50102"].FieldEdit(1),
                Module.Fields["FK51204"].FieldEdit(1),
                Module.Fields["FK51104"].FieldEdit(1));
        }
    }
}
