/*
 * Runs edit TE16150001_BC by forwarding the module itself, the message sink, an occurrence number,
 * FK10014 and the FieldEdits() of six FK117xx fields to the fiscal-year implementation. Its field
 * list is the same as in the SK variant; only the code string and the target method differ.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_Project225_TE16150001 : cEdit
    {
        public DAD_BC_Project225_TE16150001(IModule module, bool externalOccurrence)
            : base(module, "TE16150001_BC", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is forwarded as 0, so a call made with 3 in that mode passes
            // 0. The int parameter is a copy, so the caller's own value does not change.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_Project225_TE16150001(
                Module,
                messages,
                occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11703"].FieldEdits(),
                Module.Fields["FK11719"].FieldEdits(),
                Module.Fields["FK11720"].FieldEdits(),
                Module.Fields["FK11723"].FieldEdits(),
                Module.Fields["FK11724"].FieldEdits(),
                Module.Fields["FK11725"].FieldEdits()
            );
        }
    }
}
