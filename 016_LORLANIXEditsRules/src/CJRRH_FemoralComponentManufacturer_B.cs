/*
 * Rule 23b looks up the fiscal-year method set and runs FemoralComponentManufacturer_23_1 on
 * FK41004's FieldEdits() for this occurrence. When CJRR_EditMethodFactory returns null, nothing
 * runs.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralComponentManufacturer_B : cEdit
{
    public CJRRH_FemoralComponentManufacturer_B (IModule module, bool externalOccurrence) : base (module, "23b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturer_23_1 (messages, occurrenceNumber, Module.Fields["FK41004"].FieldEdits());
    }
}
