/*
 * Builds the delivery time edits set by including fifteen rules in the order written, each with
 * the same module and a false flag.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DeliveryTime_Edits : cEdits
    {
        public DAD_DeliveryTime_Edits(IModule module)
        {
            Include(new DAD_DeliveryTime_18_07_10_A(module, false));
            Include(new DAD_DeliveryTime_18_07_10_B(module, false));
            Include(new DAD_DeliveryTime_18_07_10_C(module, false));
            // The unlettered 18_07_05 rule sits between _C and _D of the 18_07_10 rules.
            Include(new DAD_DeliveryTime_18_07_05(module, false));
            Include(new DAD_DeliveryTime_18_07_10_D(module, false));
            Include(new DAD_DeliveryTime_18_07_10_E(module, false));

            // The eight prefixed 18_07_05 variants run from here to the YT rule.
            Include(new DAD_MB_DeliveryTime_18_07_05(module, false));

            Include(new DAD_SK_DeliveryTime_18_07_05(module, false));

            Include(new DAD_PE_DeliveryTime_18_07_05(module, false));

            Include(new DAD_NL_DeliveryTime_18_07_05(module, false));

            Include(new DAD_NS_DeliveryTime_18_07_05(module, false));

            Include(new DAD_NB_DeliveryTime_18_07_05(module, false));

            Include(new DAD_AB_DeliveryTime_18_07_05(module, false));

            Include(new DAD_YT_DeliveryTime_18_07_05(module, false));
            // The lettered _F rule is included after every prefixed variant.
            Include(new DAD_DeliveryTime_18_07_10_F(module, false));
        }
    }
}
