/*
 * Registers DAD_CalculateLOS and DAD_DefaultAdmitCategotyNewborn with this group through Include,
 * both built on the same module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmitCategory_Functions : cFunctions
    {
        public DAD_AdmitCategory_Functions(IModule module)
        {
			Include(new DAD_CalculateLOS(module));
			Include(new DAD_DefaultAdmitCategotyNewborn(module));
        }
    }
}
