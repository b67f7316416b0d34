/*
 * Edit 04 13 04 sends the same four fields as edit 04 13 17C to its own fiscal-year rule method,
 * in the same order: FK10309, FK10310, FK11404 and FK11405. It ignores the occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DatePatientLeftEd_04_13_04 : cEdit
    {
        public DAD_DatePatientLeftEd_04_13_04(IModule module, bool externalOccurrence = false)
            : base(module, "04 13 04", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result skips both the rule call and the four field lookups.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DatePatientLeftEd_04_13_04(
                    messages,
                    Module.Fields["FK10309"].FieldEdit(1),
                    Module.Fields["FK10310"].FieldEdit(1),
                    Module.Fields["FK11404"].FieldEdit(1),
                    Module.Fields["FK11405"].FieldEdit(1));
        }
    }
}
