/*
 * Passes eight rule objects, built from the caller's module, to Include. The two
 * InterventionAttributeExtent rules get false, and the six CementStickerInfo and Component rules
 * get true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_ExtentAttribute_Edits : cEdits
{
    public SDS_ExtentAttribute_Edits(IModule module)
    {
        Include(new SDS_InterventionAttributeExtent_11_05_05(module, false));
        Include(new SDS_InterventionAttributeExtent_11_05_34(module, false));
        // All six also appear, with the same true flag, in the InterventionCode set.
        Include(new SDS_CementStickerInfo_20_03_16_B(module, true));
        Include(new SDS_Component_20_07_05_E(module, true));
        Include(new SDS_Component_20_07_16_B(module, true));
        Include(new SDS_Component_20_07_05_F(module, true));
        Include(new SDS_Component_20_07_05_I(module, true));
        Include(new SDS_Component_20_07_05_J(module, true));
    }
}
