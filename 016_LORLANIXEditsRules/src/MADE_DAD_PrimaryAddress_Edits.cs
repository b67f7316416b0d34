/*
 * Builds the PrimaryAddress cEdits group with the single rule DeclarationAddressLine1_M03_64,
 * given the received module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PrimaryAddress_Edits : cEdits
    {
        public MADE_DAD_PrimaryAddress_Edits(IModule module)
        {
            Include(new MADE_DAD_DeclarationAddressLine1_M03_64(module));
        }
    }
}
