/*
 * Rule 47a looks up the record's fiscal-year method set and runs
 * AcetabularComponentManufacturer_47_D on FK41204's FieldEdits() at this occurrence. When
 * CJRR_EditMethodFactory returns null, nothing is checked.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularComponentManufacturer_A : cEdit
{
    public CJRRH_AcetabularComponentManufacturer_A (IModule module, bool externalOccurrence) : base (module, "47a", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentManufacturer_47_D (messages, occurrenceNumber, Module.Fields["FK41204"].FieldEdits());
    }
}
