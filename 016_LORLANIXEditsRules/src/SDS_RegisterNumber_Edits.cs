/*
 * Groups three register number edits built with false: the stillbirth check, 01_10_06 and the
 * ON-prefixed 01_10_16 variant.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_RegisterNumber_Edits : cEdits
{
    public SDS_RegisterNumber_Edits(IModule module)
    {
        Include(new SDS_RegisterNumber_Stillbirth(module, false));
        Include(new SDS_RegisterNumber_01_10_06(module, false));
        Include(new SDS_ON_RegisterNumber_01_10_16(module, false));
    }
}
