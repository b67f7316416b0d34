/*
 * Groups nine weight edits built with false: the 07_03 series, an MB-prefixed 07_03_16 variant and
 * the 03_29 series. Four of them, 07_03_52, 07_03_05_B, 03_29_05_B and 03_29_52, are also in
 * SDS_BirthDate_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Weight_Edits : cEdits
{
    public SDS_Weight_Edits(IModule module)
    {
        Include(new SDS_Weight_07_03_05_A(module, false));
        Include(new SDS_Weight_07_03_52(module, false));
        Include(new SDS_Weight_07_03_05_B(module, false));
        Include(new SDS_Weight_07_03_57(module, false));
        Include(new SDS_MB_Weight07_03_16(module, false));
        Include(new SDS_Weight_03_29_05_A(module, false));
        Include(new SDS_Weight_03_29_05_B(module, false));
        Include(new SDS_Weight_03_29_52(module, false));
        Include(new SDS_Weight_03_29_57(module, false));
    }
}
