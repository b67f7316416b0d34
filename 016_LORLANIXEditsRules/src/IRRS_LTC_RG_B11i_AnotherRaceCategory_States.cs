/*
 * Builds a cStates set of four race rules: B11l_Unknown, B11j_PreferNotToAnswer and
 * B11k_AskedButUnknown, followed by B11i_AnotherRaceCategory, each created with the given module
 * and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_RG_B11i_AnotherRaceCategory_States : cStates
    {
        public IRRS_LTC_RG_B11i_AnotherRaceCategory_States(IModule module)
        {
            Include(new IRRS_LTC_RG_B11l_Unknown(module, false));
            Include(new IRRS_LTC_RG_B11j_PreferNotToAnswer(module, false));
            Include(new IRRS_LTC_RG_B11k_AskedButUnknown(module, false));
            Include(new IRRS_LTC_RG_B11i_AnotherRaceCategory(module, false));
        }
    }
}
