/*
 * Runs edit TW09000001 by fetching the method set for the record's fiscal year and passing it the
 * FieldEdits() result of FK21002.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public class SDS_ProviderMaxOccurrence_TW09000001 : cEdit
{
    public SDS_ProviderMaxOccurrence_TW09000001(IModule module, bool externalOccurrence) : base(module, "TW09000001", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null from Create skips the call through ?., so nothing is added to messages and
        // FK21002 is not looked up.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderMaxOccurrence_TW09000001(messages,
            Module.Fields["FK21002"].FieldEdits());
    }
}
