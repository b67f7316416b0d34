/*
 * Rule 25b runs FemoralComponentCatalogue_25_2 from the record's fiscal-year method set on
 * FK41006's FieldEdits() for this occurrence. Nothing runs on a null set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralComponentCatalogue_B : cEdit
{
    public CJRRH_FemoralComponentCatalogue_B (IModule module, bool externalOccurrence) : base (module, "25b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentCatalogue_25_2 (messages, occurrenceNumber, Module.Fields["FK41006"].FieldEdits());
    }
}
