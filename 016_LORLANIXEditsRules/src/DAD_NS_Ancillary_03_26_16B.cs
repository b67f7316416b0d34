using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
///   Edit 03_26_16B: In NS Intellihealth, Speech language pathology (YX) or Social Service (YJ) service-type
///   code (FK1330) must not be associated with an unexpected provider specialty code (FK1085).
/// </summary>
public class DAD_NS_Ancillary_03_26_16B : cEdit
{
    public DAD_NS_Ancillary_03_26_16B(IModule module, bool externalOccurrence)
        : base(module, "03 26 16B NS", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The arguments match edit 03 26 16A exactly; only the checker method differs.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .NS_Ancillary_03_26_16B(messages
                                                      , Module.Fields["FK10014"].FieldEdit()
                                                      , Module.Fields["FK10221"].FieldEdit()
                                                      , Module.Fields["FK10222"].FieldEdit()
                                                      , Module.Fields["FK10226"].FieldEdit()
                                                      , Module.Fields["FK10227"].FieldEdit());
    }
}
