/*
 * Adds the eleven RFP payer states to a caller's cStates collection in one call. Both discharge
 * collections use it, and it is their only source of payer states. Each call creates new instances
 * for the module, in array order.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class IRRS_LTC_RFP_Helper
    {
        /// <summary>
        /// Includes all the rfp states.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="module"></param>
        public static void IncludeAllRFPStates(cStates state, IModule module)
        {
            // The order here starts with Prov_This and ends with OthCntry_SelfPay. It decides
            // where the payer states sit in the discharge collections, not the order of the payer
            // collections' classes.
            foreach (var fName in new[] { typeof(IRRS_LTC_RFP_Prov_This),
                                          typeof(IRRS_LTC_RFP_CanRes_InsurPay),
                                          typeof(IRRS_LTC_RFP_CanRes_PublicTrustee),
                                          typeof(IRRS_LTC_RFP_CanRes_SelfPay),
                                          typeof(IRRS_LTC_RFP_Fed_FNIHB),
                                          typeof(IRRS_LTC_RFP_Fed_OTH),
                                          typeof(IRRS_LTC_RFP_Fed_VAC),
                                          typeof(IRRS_LTC_RFP_Prov_OTH),
                                          typeof(IRRS_LTC_RFP_Unknown),
                                          typeof(IRRS_LTC_RFP_WCBWSIB),
                                          typeof(IRRS_LTC_RFP_OthCntry_SelfPay) })
            {
                // Each instance gets the module and false. A listed type that lacks that
                // constructor or does not implement IState fails at run time.
                state.Include((IState)Activator.CreateInstance(fName, module, false));
            }
        }
    }
}
