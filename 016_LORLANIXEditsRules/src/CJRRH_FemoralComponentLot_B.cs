/*
 * Rule 26b runs FemoralComponentLot_26_2 from the record's fiscal-year method set on FK41007's
 * FieldEdits() for this occurrence. When the factory gives null, no check runs.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralComponentLot_B : cEdit
{
    public CJRRH_FemoralComponentLot_B (IModule module, bool externalOccurrence) : base (module, "26b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentLot_26_2 (messages, occurrenceNumber, Module.Fields["FK41007"].FieldEdits());
    }
}
