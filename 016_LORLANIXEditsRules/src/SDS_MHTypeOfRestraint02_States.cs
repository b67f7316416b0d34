/*
 * Groups the checks for the second type-of-restraint field: its own type check and then the second
 * frequency check, so each of the paired fields carries the other's check.
 */
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;
using ClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_MHTypeOfRestraint02_States : cStates
    {
        public SDS_MHTypeOfRestraint02_States(ClassInterfaces.IModule module)
        {
            Include(new SDS_MHTypeOfRestraint02(module, false));
            Include(new SDS_MHFrequencyOfRestraint02(module, false));
        }
    }
}
