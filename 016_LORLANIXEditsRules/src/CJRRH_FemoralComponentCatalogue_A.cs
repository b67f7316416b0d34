/*
 * Rule 25a runs FemoralComponentCatalogue_25_1 from the fiscal year's method set on FK41006's
 * FieldEdits() at this occurrence. A null set skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralComponentCatalogue_A : cEdit
{
    public CJRRH_FemoralComponentCatalogue_A (IModule module, bool externalOccurrence) : base (module, "25a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentCatalogue_25_1 (messages, occurrenceNumber, Module.Fields["FK41006"].FieldEdits());
    }
}
