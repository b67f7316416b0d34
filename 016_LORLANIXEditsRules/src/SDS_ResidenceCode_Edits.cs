/*
 * Groups ResidenceCode_03_03_05 and ON_ResidenceCode_03_03_16, both built with false. The latter
 * also runs in SDS_InstitutionNumber_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_ResidenceCode_Edits : cEdits
{
    public SDS_ResidenceCode_Edits(IModule module)
    {
        Include(new SDS_ResidenceCode_03_03_05(module, false));
        Include(new SDS_ON_ResidenceCode_03_03_16(module, false));
    }
}
