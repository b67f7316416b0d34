using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;
using ClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Groups the checks for the first frequency-of-restraint field; it pairs the first type check
    /// with the second frequency check.
    /// </summary>
    public class SDS_MHFrequencyOfRestraint01_States : cStates
    {
        public SDS_MHFrequencyOfRestraint01_States(ClassInterfaces.IModule module)
        {
            Include(new SDS_MHTypeOfRestraint01(module, false));
            Include(new SDS_MHFrequencyOfRestraint02(module, false));
        }
    }
}
