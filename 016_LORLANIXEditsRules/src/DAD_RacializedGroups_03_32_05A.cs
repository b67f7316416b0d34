using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
///   Edits 03_32_05A: Racialized groups data element (FK1506) can be submitted for verification, 
///    if the jurisdiction does not collect this data element.
/// </summary>
public class DAD_RacializedGroups_03_32_05A : cEdit
{
    public DAD_RacializedGroups_03_32_05A(IModule module, bool externalOccurrence = false)
        : base(module, "03 32 05A", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // Only the single FK10122 field is passed; a year without a checker reports nothing.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .RacializedGroups_03_32_05A(messages, Module.Fields["FK10122"].FieldEdit());
    }

}
