/*
 * Rule 38b runs FemoralHeadLot_38_2 from the record's fiscal-year method set on FK41107's
 * FieldEdits() for this occurrence. A null set means no check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralHeadLot_B : cEdit
{
    public CJRRH_FemoralHeadLot_B (IModule module, bool externalOccurrence) : base (module, "38b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadLot_38_2 (messages, occurrenceNumber, Module.Fields["FK41107"].FieldEdits());
    }
}
