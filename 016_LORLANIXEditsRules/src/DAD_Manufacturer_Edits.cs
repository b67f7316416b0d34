/*
 * Builds the manufacturer edits set from eleven rules; the revision reason rule and the sticker
 * check get true and the rest false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Manufacturer_Edits : cEdits
    {
        public DAD_Manufacturer_Edits(IModule module)
        {
            // edits are used in CJRR Manufacturer
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));
            Include(new DAD_Manufacturer_20_08_16(module, false));
            // The unlettered 20_08_05 rule is included here but not in the lot number or product
            // number sets.
            Include(new DAD_Manufacturer_20_08_05(module, false));
            Include(new DAD_Manufacturer_20_08_16_A(module, false));
            Include(new DAD_Manufacturer_20_08_05_B(module, false));
            Include(new DAD_Manufacturer_20_08_05_C(module, false));
            Include(new DAD_Manufacturer_20_08_05_D(module, false));
            Include(new DAD_Manufacturer_20_08_05_E(module, false));
            // The manufacturer-other set also includes this rule.
            Include(new DAD_ManufacturerOther_20_09_16(module, false));
            Include(new DAD_WR3_CheckComponentsAndParts(module, false));
            Include(new DAD_WR3_CheckStickerComponentsAndParts(module, true));
        }
    }
}
