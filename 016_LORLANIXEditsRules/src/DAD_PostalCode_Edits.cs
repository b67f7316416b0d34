/*
 * Builds the postal code edit set: four postal code rules, each given the caller's module and
 * false, are passed to Include in listed order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_PostalCode_Edits : cEdits
    {
        public DAD_PostalCode_Edits(IModule module)
        {
            Include(new DAD_PostalCode_03_02_16(module, false));
            Include(new DAD_PostalCode_03_02_51(module, false));
            Include(new DAD_PostalCode_03_02_11(module, false));
            Include(new DAD_PostalCode_03_02_06(module, false));
        }
    }
}
