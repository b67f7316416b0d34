/*
 * Groups the checks for the third type-of-restraint field: its own type check and then the third
 * frequency check, so each of the paired fields carries the other's check.
 */
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;
using ClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_MHTypeOfRestraint03_States : cStates
    {
        public SDS_MHTypeOfRestraint03_States(ClassInterfaces.IModule module)
        {
            Include(new SDS_MHTypeOfRestraint03(module, false));
            Include(new SDS_MHFrequencyOfRestraint03(module, false));
        }
    }
}
