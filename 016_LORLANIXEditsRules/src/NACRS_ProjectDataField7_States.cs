/*
 * Includes project data fields 8 through 11, each built from the module with flag false; field
 * 11's collection in turn includes 12 through 14.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectDataField7_States : cStates
    {
        public NACRS_ProjectDataField7_States(IModule module)
        {
            Include(new NACRS_ProjectDataField8(module, false));
            Include(new NACRS_ProjectDataField9(module, false));
            Include(new NACRS_ProjectDataField10(module, false));
            Include(new NACRS_ProjectDataField11(module, false));
        }
    }
}
