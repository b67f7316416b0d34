/*
 * Groups five edits, all built with false: the ON, MB and BC health care number checks and
 * HCNVersion_ZENNEVIK_0_1. Every one of them is also listed in SDS_HealthCareNumber_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_HCNVersion_Edits : cEdits
{
    public SDS_HCNVersion_Edits(IModule module)
    {
        Include(new SDS_ON_HealthCareNumber_03_01_09_A(module, false));
        Include(new SDS_MB_HealthCareNumber_03_01_XX(module, false));
        Include(new SDS_BC_HealthCareNumber_03_01_09_A(module, false));
        Include(new SDS_BC_HealthCareNumber_03_01_09_B(module, false));
        Include(new SDS_HCNVersion_ZENNEVIK_0_1(module, false));
    }
}
