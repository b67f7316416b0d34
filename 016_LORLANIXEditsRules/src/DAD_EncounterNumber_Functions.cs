/*
 * Groups the single rule DAD_AutoFillProject12, constructed on the module passed in.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_EncounterNumber_Functions : cFunctions
    {
        public DAD_EncounterNumber_Functions(IModule module)
        {
            Include(new DAD_AutoFillProject12(module));
        }
    }
}
