/*
 * Builds the side edits set from eleven rules sharing one module; only the first (revision reason)
 * and last (joint information check) get true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CJRR_Side_Edits : cEdits
    {
        public DAD_CJRR_Side_Edits(IModule module)
        {
            // edits are used in CJRR - SIDE
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));
            // Unlike the joint identifier sets, this one includes the _A side rule.
            Include(new DAD_Side_20_02_05_A(module, false));
            Include(new DAD_Side_20_02_05_B(module, false));
            Include(new DAD_Side_20_02_05_C(module, false));
            Include(new DAD_Side_20_02_05_D(module, false));
            Include(new DAD_Side_20_02_05_E(module, false));
            Include(new DAD_Side_20_02_05_F(module, false));
            Include(new DAD_Side_20_02_05_G(module, false));
            // The 16_A and 16_B side rules follow all the 05 side rules, as they do in the joint
            // identifier sets.
            Include(new DAD_Side_20_02_16_A(module, false));
            Include(new DAD_Side_20_02_16_B(module, false));
            Include(new DAD_WR3_CheckJointInformation(module, true));
        }
    }
}
