/*
 * Rule 59b looks up the record's fiscal-year method set and runs AcetabularInsertManufacturer_59_2
 * on FK41304's FieldEdits() for this occurrence. A null set from the factory means no check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularInsertManufacturer_B : cEdit
{
    public CJRRH_AcetabularInsertManufacturer_B (IModule module, bool externalOccurrence) : base (module, "59b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertManufacturer_59_2 (messages, occurrenceNumber, Module.Fields["FK41304"].FieldEdits());
    }
}
