/*
 * Rule 37a runs FemoralHeadCatalogue_37_1 from the fiscal year's method set on FK41106's
 * FieldEdits() at this occurrence. A null set skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralHeadCatalogue_A : cEdit
{
    public CJRRH_FemoralHeadCatalogue_A (IModule module, bool externalOccurrence) : base (module, "37a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadCatalogue_37_1 (messages, occurrenceNumber, Module.Fields["FK41106"].FieldEdits());
    }
}
