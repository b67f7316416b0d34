/*
 * Builds the indigenous identity edit set from one rule, created with the module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_IndigenousIdentity_Edits : cEdits
    {
        public DAD_IndigenousIdentity_Edits(IModule module)
        {
            Include(new DAD_IndigenousIdentity_03_31_05A(module, false));
        }
    }
}
