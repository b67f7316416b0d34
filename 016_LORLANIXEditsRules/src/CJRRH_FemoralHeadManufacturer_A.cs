/*
 * Rule 35a runs FemoralHeadManufacturer_35_C from the record's fiscal-year method set on FK41104's
 * FieldEdits() at this occurrence. A null set from CJRR_EditMethodFactory skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralHeadManufacturer_A : cEdit
{
    public CJRRH_FemoralHeadManufacturer_A (IModule module, bool externalOccurrence) : base (module, "35a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadManufacturer_35_C (messages, occurrenceNumber, Module.Fields["FK41104"].FieldEdits());
    }
}
