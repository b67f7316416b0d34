/*
 * Builds the manufacturer lot number edits set from thirteen rules sharing one module; the first
 * (revision reason) and last (sticker check) get true and the rest false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ManufacturerLotNumber_Edits : cEdits
    {
        public DAD_ManufacturerLotNumber_Edits(IModule module)
        {
            // edits are used in CJRR Manufacturer - related edits
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));
            Include(new DAD_Manufacturer_20_08_16(module, false));
            Include(new DAD_Manufacturer_20_08_16_A(module, false));
            Include(new DAD_Manufacturer_20_08_05_B(module, false));
            Include(new DAD_Manufacturer_20_08_05_C(module, false));
            Include(new DAD_Manufacturer_20_08_05_D(module, false));
            Include(new DAD_Manufacturer_20_08_05_E(module, false));
            // This lot number rule is the only difference from the product number set, which
            // includes 20_10_05 in its place.
            Include(new DAD_LotNum_20_11_05(module, false));
            Include(new DAD_ProductNum_20_10_05_B(module, false));
            Include(new DAD_ProductNum_20_10_05_C(module, false));
            Include(new DAD_LotNum_20_11_05_B(module, false));
            // The components-and-parts check gets false and the sticker check true, as in the
            // other manufacturer sets.
            Include(new DAD_WR3_CheckComponentsAndParts(module, false));
            Include(new DAD_WR3_CheckStickerComponentsAndParts(module, true));
        }
    }
}
