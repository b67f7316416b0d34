/*
 * Rule 61a runs AcetabularInsertCatalogue_61_1 from the record's fiscal-year method set on
 * FK41306's FieldEdits() at this occurrence. A null set skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularInsertCatalogue_A : cEdit
{
    public CJRRH_AcetabularInsertCatalogue_A (IModule module, bool externalOccurrence) : base (module, "61a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertCatalogue_61_1 (messages, occurrenceNumber, Module.Fields["FK41306"].FieldEdits());
    }
}
