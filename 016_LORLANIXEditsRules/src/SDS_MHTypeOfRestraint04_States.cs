/*
 * Groups the checks for the fourth type-of-restraint field: its own type check and then the fourth
 * frequency check, so each of the paired fields carries the other's check.
 */
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;
using ClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_MHTypeOfRestraint04_States : cStates
    {
        public SDS_MHTypeOfRestraint04_States(ClassInterfaces.IModule module)
        {
            Include(new SDS_MHTypeOfRestraint04(module, false));
            Include(new SDS_MHFrequencyOfRestraint04(module, false));
        }
    }
}
