/*
 * Runs edit TE16150001_SK, the counterpart of TE16150001_BC, with the same inputs: the module, the
 * message sink, an occurrence number, FK10014, and the FieldEdits() of FK11703, FK11719, FK11720,
 * FK11723, FK11724 and FK11725.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_SK_Project225_TE16150001 : cEdit
    {
        public DAD_SK_Project225_TE16150001(IModule module, bool externalOccurrence)
            : base(module, "TE16150001_SK", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // As in the BC variant, an external occurrence is forwarded as 0. The reassignment
            // changes only this call's copy of the parameter.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Project225_TE16150001(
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
