/*
 * Holds only the fourth frequency check, because no fifth type-of-restraint check follows it in
 * the chain used by the other frequency sets.
 */
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;
using ClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_MHFrequencyOfRestraint04_States : cStates
    {
        public SDS_MHFrequencyOfRestraint04_States(ClassInterfaces.IModule module)
        {
            Include(new SDS_MHFrequencyOfRestraint04(module, false));
        }
    }
}
