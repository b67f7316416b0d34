/*
 * Groups the checks for the second frequency-of-restraint field: its own frequency check and then
 * the third type-of-restraint check, both built with the module and false.
 */
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;
using ClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_MHFrequencyOfRestraint02_States : cStates
    {
        public SDS_MHFrequencyOfRestraint02_States(ClassInterfaces.IModule module)
        {
            Include(new SDS_MHFrequencyOfRestraint02(module, false));
            Include(new SDS_MHTypeOfRestraint03(module, false));
        }
    }
}
