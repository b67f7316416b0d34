/*
 * Rule 23a looks up the record's fiscal-year method set and runs FemoralComponentManufacturer_23_B
 * on FK41004's FieldEdits() at this occurrence. A null factory result skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralComponentManufacturer_A : cEdit
{
    public CJRRH_FemoralComponentManufacturer_A (IModule module, bool externalOccurrence) : base (module, "23a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturer_23_B (messages, occurrenceNumber, Module.Fields["FK41004"].FieldEdits());
    }
}
