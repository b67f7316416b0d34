/*
 * Rule 74a runs CementDetailCatalogue_73_1 from the record's fiscal-year method set on FK41406's
 * FieldEdits() at this occurrence. A null set skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_CementDetailCatalogue_A : cEdit
{
    public CJRRH_CementDetailCatalogue_A (IModule module, bool externalOccurrence) : base (module, "74a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CementDetailCatalogue_73_1 (messages, occurrenceNumber, Module.Fields["FK41406"].FieldEdits());
    }
}
