using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
///   Edit 03_26_16A: In NS Intellihealth, Speech language Pathology (YX) or Social Services (YJ) 
///   service type code [FK1330] must not be associated with the wrong type of provider [FK1084].
/// </summary>
public class DAD_NS_Ancillary_03_26_16A : cEdit
{
    public DAD_NS_Ancillary_03_26_16A(IModule module, bool externalOccurrence)
        : base(module, "03 26 16A NS", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // Fields FK10221, FK10222, FK10226 and FK10227 are passed as single values in this fixed
        // order, the same order as edit 03 26 16B.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .NS_Ancillary_03_26_16A(messages
                                                      , Module.Fields["FK10014"].FieldEdit()
                                                      , Module.Fields["FK10221"].FieldEdit()
                                                      , Module.Fields["FK10222"].FieldEdit()
                                                      , Module.Fields["FK10226"].FieldEdit()
                                                      , Module.Fields["FK10227"].FieldEdit());
    }
}
