/*
 * Rule 37b runs FemoralHeadCatalogue_37_2 from the record's fiscal-year method set on FK41106's
 * FieldEdits() for this occurrence. Nothing runs if the factory returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralHeadCatalogue_B : cEdit
{
    public CJRRH_FemoralHeadCatalogue_B (IModule module, bool externalOccurrence) : base (module, "37b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadCatalogue_37_2 (messages, occurrenceNumber, Module.Fields["FK41106"].FieldEdits());
    }
}
