/*
 * Rule 60c runs AcetabularInsertManufacturerOther_60_4 from the fiscal year's method set at this
 * occurrence. It passes FK41305's FieldEdits() before FK41304's, in the positional order the
 * callee expects. A null set skips the call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularInsertManufacturerOther_C : cEdit
{
    public CJRRH_AcetabularInsertManufacturerOther_C (IModule module, bool externalOccurrence) : base (module, "60c", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertManufacturerOther_60_4 (messages, occurrenceNumber, Module.Fields["FK41305"].FieldEdits(), Module.Fields["FK41304"].FieldEdits());
    }
}
