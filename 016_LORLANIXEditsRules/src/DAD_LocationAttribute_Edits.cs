/*
 * Assembles the location attribute edit set. The main intervention code rule and three attribute
 * location and status rules are built with false, then the AB-only joint identifier and side rules
 * with true. Every rule receives the module given to the constructor and is registered through
 * cEdits.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_LocationAttribute_Edits : cEdits
  {
    public DAD_LocationAttribute_Edits(IModule module)
    {
      // 11 - 2007
      Include(new DAD_MainInterventionCode_11_02_59(module, false));

      // 11 - 2007
      Include(new DAD_InterventionAttributeLocation_11_04_05(module, false));
      // Older Data
      Include(new DAD_InterventionAttributeStatus_11_03_32_A(module, false));
      // Newer data
      Include(new DAD_InterventionAttributeLocation_11_04_33(module, false));

      // 44.1 - AB ONLY
      Include(new DAD_JointIdentifier_20_01_05_C(module, true));
      // With the _C rule above, this block runs from _C to _G. The _B variant registered by
      // DAD_InterventionCode_Edits and DAD_StatusAttribute_Edits is left out here.
      Include(new DAD_JointIdentifier_20_01_05_D(module, true));
      Include(new DAD_JointIdentifier_20_01_05_E(module, true));
      Include(new DAD_JointIdentifier_20_01_05_F(module, true));
      Include(new DAD_JointIdentifier_20_01_05_G(module, true));

      // 44.2 - AB ONLY
      Include(new DAD_Side_20_02_05_B(module, true));
      Include(new DAD_Side_20_02_05_C(module, true));
      Include(new DAD_Side_20_02_05_D(module, true));
      Include(new DAD_Side_20_02_05_E(module, true));
      Include(new DAD_Side_20_02_05_F(module, true));
      Include(new DAD_Side_20_02_05_G(module, true));
      Include(new DAD_Side_20_02_16_A(module, true));
      // The side rules here match the AB-only side block of DAD_InterventionCode_Edits.
      Include(new DAD_Side_20_02_16_B(module, true));
    }
  }
}
