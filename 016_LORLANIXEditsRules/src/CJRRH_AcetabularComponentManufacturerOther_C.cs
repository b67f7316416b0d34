/*
 * Rule 48c runs AcetabularComponentManufacturerOther_48_4 from the fiscal year's method set at
 * this occurrence. It passes FK41205's FieldEdits() first and FK41204's second, and the callee
 * depends on that positional order. A null set skips the call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularComponentManufacturerOther_C : cEdit
{
    public CJRRH_AcetabularComponentManufacturerOther_C (IModule module, bool externalOccurrence) : base (module, "48c", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentManufacturerOther_48_4 (messages, occurrenceNumber, Module.Fields["FK41205"].FieldEdits(), Module.Fields["FK41204"].FieldEdits());
    }
}
