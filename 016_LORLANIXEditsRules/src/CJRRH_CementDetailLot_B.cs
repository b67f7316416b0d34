/*
 * Rule 75b runs CementDetailLot_74_2 from the record's fiscal-year method set on FK41407's
 * FieldEdits() for this occurrence. A null set means no check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_CementDetailLot_B : cEdit
{
    public CJRRH_CementDetailLot_B (IModule module, bool externalOccurrence) : base (module, "75b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CementDetailLot_74_2 (messages, occurrenceNumber, Module.Fields["FK41407"].FieldEdits());
    }
}
