/*
 * Builds a four-rule set, each rule a new object created from module with false. 42a01 is also
 * included by NACRS_ProviderService_Edits.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProviderNumber_Edits : cEdits
    {
        public NACRS_ProviderNumber_Edits(IModule module)
        {
            Include(new NACRS_ProviderNumber_42a01(module, false));
            Include(new NACRS_ProviderNumber_42a02(module, false));
            Include(new NACRS_ProviderNumber_42a06(module, false));
            Include(new NACRS_ProviderMaxOccurrence_ATW4000001(module, false));
        }
    }
}
