/*
 * Includes project data fields 2 through 7, six states in all, each built from the same module
 * with flag false; field 7 has its own collection that continues with 8 through 11.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectDataField1_States : cStates
    {
        public NACRS_ProjectDataField1_States(IModule module)
        {
            Include(new NACRS_ProjectDataField2(module, false));
            Include(new NACRS_ProjectDataField3(module, false));
            Include(new NACRS_ProjectDataField4(module, false));
            Include(new NACRS_ProjectDataField5(module, false));
            Include(new NACRS_ProjectDataField6(module, false));
            Include(new NACRS_ProjectDataField7(module, false));
        }
    }
}
