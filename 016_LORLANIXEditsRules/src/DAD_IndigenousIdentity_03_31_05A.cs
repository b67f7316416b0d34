using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
///   Edits 03_31_05A: Indigenous identity data element (FK1505) can be submitted for 
///   verification, if the jurisdiction does not collect this data element. 
/// </summary>   
public class DAD_IndigenousIdentity_03_31_05A : cEdit
{
    public DAD_IndigenousIdentity_03_31_05A(IModule module, bool externalOccurrence = false)
        : base(module, "03 31 05A", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // Only the single FK10121 field is passed; nothing is checked when the fiscal year has no
        // checker.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .IndigenousIdentity_03_31_05A(messages, Module.Fields["FK10121"].FieldEdit());

    }

}
