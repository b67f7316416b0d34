/*
 * Checks edit "03 11 08 NL" by reading FK10014 and FK10211 through FK10227, each with
 * FieldEdit(1). It passes all eighteen values, in that order, to the edit methods for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_Ancillary_03_11_08 : cEdit
    {
        public DAD_NL_Ancillary_03_11_08(IModule module, bool externalOccurrence)
            : base(module, "03 11 08 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The rule takes these values by position, and all of them have the same type.
            // Swapping two keys would therefore still compile, but each field would be checked
            // against the other's rule. occurrenceNumber is not used.
            mod?.NL_Ancillary_03_11_08(messages, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10211"].FieldEdit(1), Module.Fields["FK10212"].FieldEdit(1), Module.Fields["FK10213"].FieldEdit(1), Module.Fields["FK10214"].FieldEdit(1), Module.Fields["FK10215"].FieldEdit(1), Module.Fields["FK10216"].FieldEdit(1), Module.Fields["FK10217"].FieldEdit(1), Module.Fields["FK10218"].FieldEdit(1), Module.Fields["FK10219"].FieldEdit(1), Module.Fields["FK10220"].FieldEdit(1), Module.Fields["FK10221"].FieldEdit(1), Module.Fields["FK10222"].FieldEdit(1), Module.Fields["FK10223"].FieldEdit(1), Module.Fields["FK10224"].FieldEdit(1), Module.Fields["FK10225"].FieldEdit(1), Module.Fields["FK10226"].FieldEdit(1), Module.Fields["FK10227"].FieldEdit(1));
        }
    }
}
