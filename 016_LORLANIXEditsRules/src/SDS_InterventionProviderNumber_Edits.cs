/*
 * Passes five provider rules, each built from the caller's module with a false flag, to Include.
 * ProviderMaxOccurrence_TW09000001 and 11_06_05 exist only here, and the other three are also in
 * the InterventionProviderService set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InterventionProviderNumber_Edits : cEdits
{
    public SDS_InterventionProviderNumber_Edits(IModule module)
    {
        Include(new SDS_InterventionProviderNumber_11_06_16(module, false));
        Include(new SDS_InterventionProviderNumber_11_06_05(module, false));
        Include(new SDS_InterventionProviderNumber_11_06_57(module, false));
        Include(new SDS_MB_InterventionProviderNumber_11_06_54(module, false));
        Include(new SDS_ProviderMaxOccurrence_TW09000001(module, false));
    }
}
