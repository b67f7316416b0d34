/*
 * Assembles the extent attribute edit set through cEdits.Include: two extent rules built with
 * false, then AB-only cement sticker and component rules, all built with true, each given the
 * module passed to the constructor.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_ExtentAttribute_Edits : cEdits
  {
    public DAD_ExtentAttribute_Edits(IModule module)
    {
      // 11 - 2007
      Include(new DAD_InterventionAttributeExtent_11_05_05(module, false));

      // Current data
      Include(new DAD_InterventionAttributeExtent_11_05_34(module, false));

      // 44.5 - AB ONLY
      Include(new DAD_CementStickerInfo_20_03_16_B(module, true)); // OK

      // 44.6 - AB ONLY
      Include(new DAD_Component_20_07_05_E(module, true));
      Include(new DAD_Component_20_07_16_B(module, true));
      // 21-05-2022 - Added because of Alberta rejections for valid combinations
      Include(new DAD_Component_20_07_05_F(module, true));
      // Of the later component variants, only _F, _I and _J are registered here, while
      // DAD_InterventionCode_Edits registers _F through _L.
      Include(new DAD_Component_20_07_05_I(module, true));
      Include(new DAD_Component_20_07_05_J(module, true));
    }
  }
}
