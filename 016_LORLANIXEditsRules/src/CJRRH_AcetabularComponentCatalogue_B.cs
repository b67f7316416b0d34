/*
 * Rule 49b asks CJRR_EditMethodFactory for the fiscal year's method set. It then runs
 * AcetabularComponentCatalogue_49_2 on FK41206's FieldEdits() for this occurrence, and nothing
 * runs when the factory gives null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularComponentCatalogue_B : cEdit
{
    public CJRRH_AcetabularComponentCatalogue_B (IModule module, bool externalOccurrence) : base (module, "49b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentCatalogue_49_2 (messages, occurrenceNumber, Module.Fields["FK41206"].FieldEdits());
    }
}
