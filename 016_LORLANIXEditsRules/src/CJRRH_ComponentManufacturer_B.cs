/*
 * Rule CMb runs ComponentManufacturer_H_A from the record's fiscal-year method set over six fields
 * at occurrence 1. The fields are FK40102, FK41004, FK41104, FK41204, FK41304 and FK41404, passed
 * in that positional order, so the callee sees all of them together. A null set from
 * CJRR_EditMethodFactory skips the call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_ComponentManufacturer_B : cEdit
{
    public CJRRH_ComponentManufacturer_B (IModule module, bool externalOccurrence) : base (module, "CMb", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ComponentManufacturer_H_A (messages, Module.Fields["FK40102"].FieldEdit(1), Module.Fields["FK41004"].FieldEdit(1), Module.Fields["FK41104"].FieldEdit(1), Module.Fields["FK41204"].FieldEdit(1), Module.Fields["FK41304"].FieldEdit(1), Module.Fields["FK41404"].FieldEdit(1));
    }
}
