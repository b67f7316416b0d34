/*
 * Rule 47b looks up the fiscal-year method set and runs AcetabularComponentManufacturer_47_1 on
 * FK41204's FieldEdits() for this occurrence. A null result from CJRR_EditMethodFactory means no
 * check runs.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularComponentManufacturer_B : cEdit
{
    public CJRRH_AcetabularComponentManufacturer_B (IModule module, bool externalOccurrence) : base (module, "47b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentManufacturer_47_1 (messages, occurrenceNumber, Module.Fields["FK41204"].FieldEdits());
    }
}
