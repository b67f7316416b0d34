using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
///   Edit 16_01_06_NS: In the one abstract where admission category does not equal newborn, discharge date must 
///   not be before entry into project. When received the record should stay in 
///   the errors folder as it is, for filtering in the collections database.
/// </summary>
public class DAD_NS_ProjectField1_16_01_06 : cEdit
{
    public DAD_NS_ProjectField1_16_01_06(IModule module, bool externalOccurrence) : base(module, "16 01 06 NS", externalOccurrence) {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {

        // An external occurrence is reset to 0 before the call, so the checker treats the number
        // as not set by this edit.
        if (ExternalOccurrence)
            occurrenceNumber = 0;

        // The two service field lists are passed in the order FK11704, then FK11703; the checker's
        // parameter order must match.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .NS_ProjectField1_16_01_06(messages
                                                          , occurrenceNumber
                                                          , Module.Fields["FK10014"].FieldEdit()
                                                          , Module.Fields["FK11704"].FieldEdits()
                                                          , Module.Fields["FK11703"].FieldEdits());
    }
}
