/*
 * Rule 74b runs CementDetailCatalogue_73_2 from the fiscal year's method set on FK41406's
 * FieldEdits() for this occurrence. Nothing runs if the factory yields null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_CementDetailCatalogue_B : cEdit
{
    public CJRRH_CementDetailCatalogue_B (IModule module, bool externalOccurrence) : base (module, "74b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CementDetailCatalogue_73_2 (messages, occurrenceNumber, Module.Fields["FK41406"].FieldEdits());
    }
}
