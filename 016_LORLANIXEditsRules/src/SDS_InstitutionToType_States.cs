/*
 * Registers the institution-to-type check as the only member of this field's states set, built
 * with the module and false.
 */
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;
using ClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_InstitutionToType_States : cStates
    {
        public SDS_InstitutionToType_States(ClassInterfaces.IModule module)
        {
            Include(new SDS_InstitutionToType(module, false));
        }
    }
}
