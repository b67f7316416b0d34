using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
///   Edit TW13000001: This Tallywhack report identifies the total number of SCU days that exceed 999 per SCU type per record.
/// </summary>
public class DAD_SCU_MaxOccurrence_TW13000001 : cEdit
{
    public DAD_SCU_MaxOccurrence_TW13000001(IModule module, bool externalOccurrence)
        : base(module, "TW13000001", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The whole FK11402 list is passed so days can be totalled per SCU type across the record.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .SCU_MaxOccurrence_TW13000001(messages
                                                             , Module.Fields["FK11402"].FieldEdits());
    }

}
