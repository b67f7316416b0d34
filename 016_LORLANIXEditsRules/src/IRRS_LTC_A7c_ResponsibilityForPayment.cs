/*
 * Calls the shared responsibility-for-payment lookup check with the module; which occurrence fired
 * the rule has no effect.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_A7c_ResponsibilityForPayment : cFunction
    {
        /// <summary>
        /// Same registered function name as the A7a, A7b, A7d and A7e rules.
        /// </summary>
        public IRRS_LTC_A7c_ResponsibilityForPayment(IModule module) : base(module, "IRRS_LTC_A7_RFP") { }

        #region Entry Points

        public override void Execute(int occurrenceNumber)
        {
            //A7c
            IRRS_LTC_ResponsibilityForPaymentLookup.CheckResponsibilityForPayment(Module);
        }
        #endregion
    }
}
