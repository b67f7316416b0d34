/*
 * Builds the cement edits set from six rules included in the order written; the revision reason
 * rule first and the joint information check last get true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CJRR_Cement_Edits : cEdits
    {
        public DAD_CJRR_Cement_Edits(IModule module)
        {
            // edits are used in CJRR - CEMENT
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));
            Include(new DAD_CementStickerInfo_20_03_16_A(module, false));
            Include(new DAD_CementStickerInfo_20_03_16_B(module, false));
            Include(new DAD_Cement_20_03_05(module, false));
            // The cement-other set also includes this 20_04_16 rule, with the same false flag.
            Include(new DAD_CementOther_20_04_16(module, false));
            Include(new DAD_WR3_CheckJointInformation(module, true));
        }
    }
}
