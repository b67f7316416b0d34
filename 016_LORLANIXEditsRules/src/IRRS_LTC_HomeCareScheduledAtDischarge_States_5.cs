/*
 * Defines six race-group collections that share one shape. Each constructor adds the same three
 * general states (B11l_Unknown, B11j_PreferNotToAnswer and B11k_AskedButUnknown) and then the
 * single group state the class is named after. So each collection holds four states, with the
 * group state last, all bound to the module and created with false.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using System.Data.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The template for the five classes below. Only the final Include differs between them.
    /// </summary>
    public class IRRS_LTC_RG_B11a_Black_States : cStates
    {
        public IRRS_LTC_RG_B11a_Black_States(IModule module) : base()
        {
            // The three general states are added in the order l, j, k in every class here, not in
            // letter order.
            Include(new IRRS_LTC_RG_B11l_Unknown(module, false));
            Include(new IRRS_LTC_RG_B11j_PreferNotToAnswer(module, false));
            Include(new IRRS_LTC_RG_B11k_AskedButUnknown(module, false));
            // The group state goes in after the general states, so it is always the fourth entry.
            Include(new IRRS_LTC_RG_B11a_Black(module, false));
        }
    }

    public class IRRS_LTC_RG_B11b_EastAsian_States : cStates
    {
        public IRRS_LTC_RG_B11b_EastAsian_States(IModule module) : base()
        {
            Include(new IRRS_LTC_RG_B11l_Unknown(module, false));
            Include(new IRRS_LTC_RG_B11j_PreferNotToAnswer(module, false));
            Include(new IRRS_LTC_RG_B11k_AskedButUnknown(module, false));
            Include(new IRRS_LTC_RG_B11b_EastAsian(module, false));
        }
    }

    public class IRRS_LTC_RG_B11c_Indigenous_States : cStates
    {
        public IRRS_LTC_RG_B11c_Indigenous_States(IModule module) : base()
        {
            Include(new IRRS_LTC_RG_B11l_Unknown(module, false));
            Include(new IRRS_LTC_RG_B11j_PreferNotToAnswer(module, false));
            Include(new IRRS_LTC_RG_B11k_AskedButUnknown(module, false));
            Include(new IRRS_LTC_RG_B11c_Indigenous(module, false));
        }
    }

    public class IRRS_LTC_RG_B11d_LatinAmerican_States : cStates
    {
        public IRRS_LTC_RG_B11d_LatinAmerican_States(IModule module) : base()
        {
            Include(new IRRS_LTC_RG_B11l_Unknown(module, false));
            Include(new IRRS_LTC_RG_B11j_PreferNotToAnswer(module, false));
            Include(new IRRS_LTC_RG_B11k_AskedButUnknown(module, false));
            Include(new IRRS_LTC_RG_B11d_LatinAmerican(module, false));
        }
    }

    public class IRRS_LTC_RG_B11e_MiddleEastern_States : cStates
    {
        public IRRS_LTC_RG_B11e_MiddleEastern_States(IModule module) : base()
        {
            Include(new IRRS_LTC_RG_B11l_Unknown(module, false));
            Include(new IRRS_LTC_RG_B11j_PreferNotToAnswer(module, false));
            Include(new IRRS_LTC_RG_B11k_AskedButUnknown(module, false));
            Include(new IRRS_LTC_RG_B11e_MiddleEastern(module, false));
        }
    }

    /// <summary>
    /// Same four-state shape as the five collections above, ending with the South Asian group
    /// state.
    /// </summary>
    public class IRRS_LTC_RG_B11f_SouthAsian_States : cStates
    {
        public IRRS_LTC_RG_B11f_SouthAsian_States(IModule module) : base()
        {
            Include(new IRRS_LTC_RG_B11l_Unknown(module, false));
            Include(new IRRS_LTC_RG_B11j_PreferNotToAnswer(module, false));
            Include(new IRRS_LTC_RG_B11k_AskedButUnknown(module, false));
            Include(new IRRS_LTC_RG_B11f_SouthAsian(module, false));
        }
    }
}
