/*
 * Builds the cement-other edits set from four rules in the order written; the revision reason rule
 * is the only one given true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CJRR_CementOther_Edits : cEdits
    {
        public DAD_CJRR_CementOther_Edits(IModule module)
        {
            // edits are used in CJRR - CEMENT_OTHER
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));
            Include(new DAD_CementStickerInfo_20_03_16_A(module, false));
            Include(new DAD_CementOther_20_04_16(module, false));
            Include(new DAD_CementOther_20_04_05(module, false));
        }
    }
}
