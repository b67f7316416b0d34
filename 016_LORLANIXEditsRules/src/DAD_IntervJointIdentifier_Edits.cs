/*
 * Builds the intervention joint identifier edits set from forty-one rules sharing one module. The
 * first eighteen, covering intervention joint identifier and revision reason rules, get false;
 * every rule after them gets true. Each is a new instance included in the order written.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_IntervJointIdentifier_Edits : cEdits
    {
        public DAD_IntervJointIdentifier_Edits(IModule module)
        {
            // The three prefixed 11_22_50 rules come before the unprefixed intervention joint
            // identifier rules.
            Include(new DAD_ON_InterventionJointIdentifier_11_22_50(module, false));

            Include(new DAD_MB_InterventionJointIdentifier_11_22_50(module, false));

            Include(new DAD_NS_InterventionJointIdentifier_11_22_50(module, false));
            // These eight rules include every rule of the intervention revision reason set, with
            // the same false flags.
            Include(new DAD_InterventionJointIdentifier_11_22_16(module, false));
            Include(new DAD_InterventionJointIdentifier_11_22_05_A(module, false));
            Include(new DAD_InterventionJointIdentifier_11_22_05_B(module, false));
            Include(new DAD_InterventionJointIdentifier_11_22_05_C(module, false));
            Include(new DAD_InterventionJointIdentifier_11_22_16_B(module, false));
            Include(new DAD_InterventionJointIdentifier_11_22_16_C(module, false));
            Include(new DAD_InterventionJointIdentifier_11_22_16_D(module, false));
            Include(new DAD_InterventionJointIdentifier_11_22_16_E(module, false));
            Include(new DAD_RevisionReason_11_23_05_A(module, false));
            Include(new DAD_RevisionReason_11_23_16(module, false));
            Include(new DAD_RevisionReason_11_23_05_B(module, false));
            // This 20_00_05_A rule gets false here, while the CJRR sets pass true for it.
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(module, false));
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_B(module, false));
            // From here to the end every rule gets true, while the CJRR joint identifier set gives
            // false to all of these classes except joint identifier G.
            Include(new DAD_JointIdentifier_20_01_05_B(module, true));
            Include(new DAD_JointIdentifier_20_01_05_C(module, true));
            Include(new DAD_JointIdentifier_20_01_05_D(module, true));
            Include(new DAD_JointIdentifier_20_01_05_E(module, true));
            Include(new DAD_JointIdentifier_20_01_05_F(module, true));
            Include(new DAD_JointIdentifier_20_01_05_G(module, true));
            Include(new DAD_Side_20_02_05_B(module, true));
            Include(new DAD_Side_20_02_05_C(module, true));
            Include(new DAD_Side_20_02_05_D(module, true));
            Include(new DAD_Side_20_02_05_E(module, true));
            Include(new DAD_Side_20_02_05_F(module, true));
            Include(new DAD_Side_20_02_05_G(module, true));
            Include(new DAD_Side_20_02_16_A(module, true));
            Include(new DAD_Side_20_02_16_B(module, true));
            // Of the sticker and component rules, only sticker _B and component _D onward are
            // included.
            Include(new DAD_CementStickerInfo_20_03_16_B(module, true));
            Include(new DAD_Component_20_07_05_D(module, true));
            Include(new DAD_Component_20_07_05_E(module, true));
            Include(new DAD_Component_20_07_16_B(module, true));
            Include(new DAD_Component_20_07_05_F(module, true));
            Include(new DAD_Component_20_07_05_G(module, true));
            Include(new DAD_Component_20_07_05_H(module, true));
            Include(new DAD_Component_20_07_05_I(module, true));
            Include(new DAD_Component_20_07_05_J(module, true));
            Include(new DAD_Component_20_07_05_K(module, true));
            Include(new DAD_Component_20_07_05_L(module, true));
        }
    }
}
