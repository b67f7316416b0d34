using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;
using ClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Groups the checks for the first frequency-of-restraint field; it pairs the first frequency check
    /// with the second type check.
    /// </summary>
    public class SDS_MHFrequencyOfRestraint01_States : cStates
    {
        public SDS_MHFrequencyOfRestraint01_States(ClassInterfaces.IModule module)
        {
            Include(new SDS_MHFrequencyOfRestraint01(module, false));
            Include(new SDS_MHTypeOfRestraint02(module, false));
        }
    }
}
