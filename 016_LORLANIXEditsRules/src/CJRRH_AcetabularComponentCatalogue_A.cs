/*
 * Rule 49a gets the method set for the record's fiscal year from CJRR_EditMethodFactory. It runs
 * AcetabularComponentCatalogue_49_1 on FK41206's FieldEdits() at this occurrence, and a null set
 * skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularComponentCatalogue_A : cEdit
{
    public CJRRH_AcetabularComponentCatalogue_A (IModule module, bool externalOccurrence) : base (module, "49a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentCatalogue_49_1 (messages, occurrenceNumber, Module.Fields["FK41206"].FieldEdits());
    }
}
