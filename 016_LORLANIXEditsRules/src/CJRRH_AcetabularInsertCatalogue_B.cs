/*
 * Rule 61b runs AcetabularInsertCatalogue_61_2 from the fiscal year's method set on FK41306's
 * FieldEdits() for this occurrence. Nothing runs if the factory returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularInsertCatalogue_B : cEdit
{
    public CJRRH_AcetabularInsertCatalogue_B (IModule module, bool externalOccurrence) : base (module, "61b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertCatalogue_61_2 (messages, occurrenceNumber, Module.Fields["FK41306"].FieldEdits());
    }
}
