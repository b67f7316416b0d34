/*
 * Edit 03 11 08 NT gathers FieldEdit(1) of FK10014 and of all seventeen ancillary fields, FK10211
 * through FK10227, into one call on the fiscal-year rule method. It ignores the occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NT_Ancillary_03_11_08 : cEdit
    {
        public DAD_NT_Ancillary_03_11_08(IModule module, bool externalOccurrence)
            : base(module, "03 11 08 NT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The ancillary values follow ascending key order and are the same keys the per-field
            // 03 11 05 edits check one at a time. Adding a field means extending this list and the
            // rule method's parameters in step. With ?., a null factory result skips all eighteen
            // lookups.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NT_Ancillary_03_11_08(
                    messages,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.Fields["FK10211"].FieldEdit(1),
                    Module.Fields["FK10212"].FieldEdit(1),
                    Module.Fields["FK10213"].FieldEdit(1),
                    Module.Fields["FK10214"].FieldEdit(1),
                    Module.Fields["FK10215"].FieldEdit(1),
                    Module.Fields["FK10216"].FieldEdit(1),
                    Module.Fields["FK10217"].FieldEdit(1),
                    Module.Fields["FK10218"].FieldEdit(1),
                    Module.Fields["FK10219"].FieldEdit(1),
                    Module.Fields["FK10220"].FieldEdit(1),
                    Module.Fields["FK10221"].FieldEdit(1),
                    Module.Fields["FK10222"].FieldEdit(1),
                    Module.Fields["FK10223"].FieldEdit(1),
                    Module.Fields["FK10224"].FieldEdit(1),
                    Module.Fields["FK10225"].FieldEdit(1),
                    Module.Fields["FK10226"].FieldEdit(1),
                    Module.Fields["FK10227"].FieldEdit(1));
        }
    }
}
