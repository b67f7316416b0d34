/*
 * Builds the PrimaryAddress2 cEdits group with the single rule DeclarationAddressLine2_M03_65,
 * given the received module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PrimaryAddress2_Edits : cEdits
    {
        public MADE_DAD_PrimaryAddress2_Edits(IModule module)
        {
            Include(new MADE_DAD_DeclarationAddressLine2_M03_65(module));
        }
    }
}
