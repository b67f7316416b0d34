using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
///   Edit TW11000001: This tallywhack checks for each intervention type if the number of intervention 
///    occurrences exceeds the maximum allowed per intervention type. For example, where there are more than 
///    the maximum number of 'Other' (O) intervention type.
/// </summary>
public class DAD_InterventionMaxOccurrence_TW11000001 : cEdit
{
    public DAD_InterventionMaxOccurrence_TW11000001(IModule module, bool externalOccurrence)
        : base(module, "TW11000001", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The whole intervention-type list is passed so occurrences can be counted per type across
        // the record.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .InterventionMaxOccurrence_TW11000001(messages
                                                                     , Module.Fields["FK11302"].FieldEdits());
    }

}
