/*
 * Builds a cStates set that starts with the B11l_Unknown race rule and then includes every other
 * race rule from B11a to B11k, twelve rules in all, each made with the module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_RG_B11l_Unknown_States : cStates
    {
        public IRRS_LTC_RG_B11l_Unknown_States(IModule module)
        {
            Include(new IRRS_LTC_RG_B11l_Unknown(module, false));
            Include(new IRRS_LTC_RG_B11a_Black(module, false));
            Include(new IRRS_LTC_RG_B11b_EastAsian(module, false));
            Include(new IRRS_LTC_RG_B11c_Indigenous(module, false));
            Include(new IRRS_LTC_RG_B11d_LatinAmerican(module, false));
            Include(new IRRS_LTC_RG_B11e_MiddleEastern(module, false));
            Include(new IRRS_LTC_RG_B11f_SouthAsian(module, false));
            Include(new IRRS_LTC_RG_B11g_SoutheastAsian(module, false));
            Include(new IRRS_LTC_RG_B11h_White(module, false));
            Include(new IRRS_LTC_RG_B11i_AnotherRaceCategory(module, false));

            // After the nine category rules B11a to B11i, the B11j_PreferNotToAnswer and
            // B11k_AskedButUnknown rules complete the set.
            Include(new IRRS_LTC_RG_B11j_PreferNotToAnswer(module, false));
            Include(new IRRS_LTC_RG_B11k_AskedButUnknown(module, false));
        }
    }
}
