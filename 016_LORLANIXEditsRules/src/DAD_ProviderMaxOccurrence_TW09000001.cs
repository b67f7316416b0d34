using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
///   Edit TW09000001: This tally whack checks for each provider responsibility id the  
///   number of provider occurrences exceeds the maximum number of consultant (9111), 
///   most responsible (9110), or other occurrences for one record.
/// </summary>
public class DAD_ProviderMaxOccurrence_TW09000001 : cEdit
{
    public DAD_ProviderMaxOccurrence_TW09000001(IModule module, bool externalOccurrence)
        : base(module, "TW09000001", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The whole provider-responsibility list is passed so occurrences can be counted per
        // responsibility across the record.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .ProviderMaxOccurrence_TW09000001(messages
                                                                 , Module.Fields["FK11002"].FieldEdits());
    }

}
