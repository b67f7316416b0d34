/*
 * Groups the checks for the third frequency-of-restraint field: its own frequency check and then
 * the fourth type-of-restraint check, both built with the module and false.
 */
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;
using ClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_MHFrequencyOfRestraint03_States : cStates
    {
        public SDS_MHFrequencyOfRestraint03_States(ClassInterfaces.IModule module)
        {
            Include(new SDS_MHFrequencyOfRestraint03(module, false));
            Include(new SDS_MHTypeOfRestraint04(module, false));
        }
    }
}
