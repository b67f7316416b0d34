/*
 * Builds the manufacturer product number edits set from thirteen rules sharing one module; only
 * the first and last get true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ManufacturerProductNumber_Edits : cEdits
    {
        public DAD_ManufacturerProductNumber_Edits(IModule module)
        {
            // edits are used in CJRR Manufacturer - related edits
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));
            Include(new DAD_Manufacturer_20_08_16(module, false));
            Include(new DAD_Manufacturer_20_08_16_A(module, false));
            Include(new DAD_Manufacturer_20_08_05_B(module, false));
            Include(new DAD_Manufacturer_20_08_05_C(module, false));
            Include(new DAD_Manufacturer_20_08_05_D(module, false));
            Include(new DAD_Manufacturer_20_08_05_E(module, false));
            // This product number rule is the only difference from the lot number set, which
            // includes 20_11_05 in its place.
            Include(new DAD_ProductNum_20_10_05(module, false));
            Include(new DAD_ProductNum_20_10_05_B(module, false));
            Include(new DAD_ProductNum_20_10_05_C(module, false));
            // The lot number _B rule is included here as well, alongside the product number _B and
            // _C rules.
            Include(new DAD_LotNum_20_11_05_B(module, false));
            Include(new DAD_WR3_CheckComponentsAndParts(module, false));
            Include(new DAD_WR3_CheckStickerComponentsAndParts(module, true));
        }
    }
}
