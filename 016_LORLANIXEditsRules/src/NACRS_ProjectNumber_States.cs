/*
 * Registers twenty-four project data field states, fields 1 through 24 in ascending order, each
 * built from the same module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectNumber_States : cStates
    {
        public NACRS_ProjectNumber_States(IModule module)
        {
            // Unlike the per-field collections, which each include a subset such as 2 through 7
            // for field 1, this list covers the full range from 1 to 24 with no gaps, and field 1
            // itself appears in no other collection here.
            Include(new NACRS_ProjectDataField1(module, false));
            Include(new NACRS_ProjectDataField2(module, false));
            Include(new NACRS_ProjectDataField3(module, false));
            Include(new NACRS_ProjectDataField4(module, false));
            Include(new NACRS_ProjectDataField5(module, false));
            Include(new NACRS_ProjectDataField6(module, false));
            Include(new NACRS_ProjectDataField7(module, false));
            Include(new NACRS_ProjectDataField8(module, false));
            Include(new NACRS_ProjectDataField9(module, false));
            Include(new NACRS_ProjectDataField10(module, false));
            Include(new NACRS_ProjectDataField11(module, false));
            Include(new NACRS_ProjectDataField12(module, false));
            Include(new NACRS_ProjectDataField13(module, false));
            Include(new NACRS_ProjectDataField14(module, false));
            Include(new NACRS_ProjectDataField15(module, false));
            Include(new NACRS_ProjectDataField16(module, false));
            Include(new NACRS_ProjectDataField17(module, false));
            Include(new NACRS_ProjectDataField18(module, false));
            Include(new NACRS_ProjectDataField19(module, false));
            Include(new NACRS_ProjectDataField20(module, false));
            Include(new NACRS_ProjectDataField21(module, false));
            // Fields 22, 23 and 24 appear in none of the per-field collections among these
            // classes, so this list is the one that includes them.
            Include(new NACRS_ProjectDataField22(module, false));
            Include(new NACRS_ProjectDataField23(module, false));
            Include(new NACRS_ProjectDataField24(module, false));
        }
    }
}
