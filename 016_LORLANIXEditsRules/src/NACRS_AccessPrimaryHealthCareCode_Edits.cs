/*
 * Builds a rule set of two edits by handing Include one new rule object per line, each made from
 * module with false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_AccessPrimaryHealthCareCode_Edits : cEdits
    {
        public NACRS_AccessPrimaryHealthCareCode_Edits(IModule module)
        {
            Include(new NACRS_AccessPrimaryHealthCareCode_12901(module, false));
            Include(new NACRS_AccessPrimaryHealthCareCode_12902(module, false));
        }
    }
}
