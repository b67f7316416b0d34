/*
 * Rule 59a looks up the fiscal-year method set and runs AcetabularInsertManufacturer_59_E on
 * FK41304's FieldEdits() at this occurrence. When the factory returns null, nothing is checked.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularInsertManufacturer_A : cEdit
{
    public CJRRH_AcetabularInsertManufacturer_A (IModule module, bool externalOccurrence) : base (module, "59a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertManufacturer_59_E (messages, occurrenceNumber, Module.Fields["FK41304"].FieldEdits());
    }
}
