/*
 * Builds the component edits set from twenty-one rules sharing one module: the revision reason
 * rule, thirteen component rules, five manufacturer rules and two WR3 checks. The flag is false
 * for the component rules and the components-and-parts check, and true for the rest.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CJRR_Component_Edits : cEdits
    {
        public DAD_CJRR_Component_Edits(IModule module)
        {
            // edits are used in CJRR - COMPONENT
            Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));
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
            // All five manufacturer rules get true here, while the manufacturer sets pass false
            // for these same classes.
            Include(new DAD_Manufacturer_20_08_16(module, true));
            Include(new DAD_Manufacturer_20_08_05_B(module, true));
            Include(new DAD_Manufacturer_20_08_05_C(module, true));
            Include(new DAD_Manufacturer_20_08_05_D(module, true));
            Include(new DAD_Manufacturer_20_08_05_E(module, true));
            // The components-and-parts check gets false and the sticker check gets true, the same
            // pairing the manufacturer sets use.
            Include(new DAD_WR3_CheckComponentsAndParts(module, false));
            Include(new DAD_WR3_CheckStickerComponentsAndParts(module, true));
        }
    }
}
