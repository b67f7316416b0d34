/*
 * Passes three false-flagged provider rules to Include. They are the same classes as the
 * InterventionProviderNumber set, without 11_06_05 and ProviderMaxOccurrence_TW09000001.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InterventionProviderService_Edits : cEdits
{
public SDS_InterventionProviderService_Edits(IModule module)
    {
        Include(new SDS_InterventionProviderNumber_11_06_16(module, false));
        Include(new SDS_InterventionProviderNumber_11_06_57(module, false));
        Include(new SDS_MB_InterventionProviderNumber_11_06_54(module, false));
    }
}
