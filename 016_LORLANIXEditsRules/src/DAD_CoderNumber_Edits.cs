/*
 * Builds the coder number edit set. Its constructor creates one rule with the caller's module and
 * a false flag and passes it to Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CoderNumber_Edits : cEdits
    {
        public DAD_CoderNumber_Edits(IModule module)
        {
            Include(new DAD_CoderNumber_01_08_05(module, false));
        }
    }
}
