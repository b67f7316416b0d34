/*
 * Builds the joint identifier edits set from thirty-nine rules sharing one module: intervention
 * joint identifier, joint identifier, side, cement sticker, component and manufacturer rules, then
 * the three WR3 checks. Most get false; true goes to the two intervention rules, joint identifier
 * G, the four manufacturer rules and the joint information and sticker checks.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CJRR_JointIdentifier_Edits : cEdits
    {
        public DAD_CJRR_JointIdentifier_Edits(IModule module)
        {
            // edits are used in CJRR - joint identifier
            Include(new DAD_InterventionJointIdentifier_11_22_16_B(module, true));
            // Both intervention joint identifier rules get true here, while the intervention sets
            // pass false for the same classes.
            Include(new DAD_InterventionJointIdentifier_11_22_16_C(module, true));
            Include(new DAD_JointIdentifier_20_01_05_A(module, false));
            Include(new DAD_JointIdentifier_20_01_05_B(module, false));
            Include(new DAD_JointIdentifier_20_01_05_C(module, false));
            Include(new DAD_JointIdentifier_20_01_05_D(module, false));
            Include(new DAD_JointIdentifier_20_01_05_E(module, false));
            Include(new DAD_JointIdentifier_20_01_05_F(module, false));
            // G is the only joint identifier rule given true in this set, and the intervention
            // joint identifier set also passes true for it.
            Include(new DAD_JointIdentifier_20_01_05_G(module, true));
            // Side rules start at _B; the side set is the one that adds _A.
            Include(new DAD_Side_20_02_05_B(module, false));
            Include(new DAD_Side_20_02_05_C(module, false));
            Include(new DAD_Side_20_02_05_D(module, false));
            Include(new DAD_Side_20_02_05_E(module, false));
            Include(new DAD_Side_20_02_05_F(module, false));
            Include(new DAD_Side_20_02_05_G(module, false));
            Include(new DAD_Side_20_02_16_A(module, false));
            Include(new DAD_Side_20_02_16_B(module, false));
            Include(new DAD_CementStickerInfo_20_03_16_A(module, false));
            Include(new DAD_CementStickerInfo_20_03_16_B(module, false));
            // These thirteen component rules match the component set's list and order, each with
            // false.
            Include(new DAD_Component_20_07_16_A(module, false));
            Include(new DAD_Component_20_07_05_B(module, false));
            Include(new DAD_Component_20_07_05_C(module, false));
            Include(new DAD_Component_20_07_05_D(module, false));
            Include(new DAD_Component_20_07_05_E(module, false));
            Include(new DAD_Component_20_07_16_B(module, false));
            Include(new DAD_Component_20_07_05_F(module, false));
            Include(new DAD_Component_20_07_05_G(module, false));
            Include(new DAD_Component_20_07_05_H(module, false));
            Include(new DAD_Component_20_07_05_I(module, false));
            Include(new DAD_Component_20_07_05_J(module, false));
            Include(new DAD_Component_20_07_05_K(module, false));
            Include(new DAD_Component_20_07_05_L(module, false));
            // Unlike the component set, the manufacturer rule 20_08_16 is left out; B through E
            // keep the true flag.
            Include(new DAD_Manufacturer_20_08_05_B(module, true));
            Include(new DAD_Manufacturer_20_08_05_C(module, true));
            Include(new DAD_Manufacturer_20_08_05_D(module, true));
            Include(new DAD_Manufacturer_20_08_05_E(module, true));
            // All three WR3 checks close the set, with the same flags the other CJRR sets give
            // them.
            Include(new DAD_WR3_CheckJointInformation(module, true));
            Include(new DAD_WR3_CheckComponentsAndParts(module, false));
            Include(new DAD_WR3_CheckStickerComponentsAndParts(module, true));
        }
    }
}
