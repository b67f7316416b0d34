/*
 * Builds the cement lot number edits set from eight rules sharing one module; the first and last
 * get true and the six in between get false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CJRR_CementLotNumber_Edits : cEdits
    {
        public DAD_CJRR_CementLotNumber_Edits(IModule module)
        {
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));
            Include(new DAD_CementStickerInfo_20_03_16_A(module, false));
            Include(new DAD_CementStickerInfo_20_03_16_B(module, false));
            // This lot number rule is what sets it apart from the product number set.
            Include(new DAD_CementLotNum_20_06_05(module, false));
            Include(new DAD_CementLotNum_20_06_05_B(module, false));
            Include(new DAD_CementProductNum_20_05_05_B(module, false));
            Include(new DAD_CementProductNum_20_05_05_C(module, false));
            Include(new DAD_WR3_CheckJointInformation(module, true));
        }
    }
}
