/*
 * Groups the single rule DAD_DefaultProject101, which the entry-code group also includes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_ERArrivalDateTime_Functions : cFunctions
    {
        public DAD_ERArrivalDateTime_Functions(IModule module)
        {
			Include(new DAD_DefaultProject101(module));
        }
    }
}
