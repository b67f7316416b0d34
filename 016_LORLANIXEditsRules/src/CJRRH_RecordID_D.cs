using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_RecordID_D: cEdit
{
    public CJRRH_RecordID_D (IModule module, bool externalOccurrence) : base (module, "1-7", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        // This reads the FK40001 and FK40115 fields, each at occurrence 1. The rule code 1-7
        // matches the method name RecordID_1_7.
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordID_1_7 (messages, Module.Fields["FK40001"].FieldEdit(1), Module.Fields["FK40115"].FieldEdit(1));
    }
}
