/*
 * Runs the shared responsibility-for-payment lookup check on the whole module; the occurrence
 * number passed in is not used.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_A7a_ResponsibilityForPayment : cFunction
    {
        /// <summary>
        /// Registers under the same function name as the A7b to A7e rules.
        /// </summary>
        public IRRS_LTC_A7a_ResponsibilityForPayment(IModule module) : base(module, "IRRS_LTC_A7_RFP") { }

        #region Entry Points

        public override void Execute(int occurrenceNumber)
        {
            //A7a
            IRRS_LTC_ResponsibilityForPaymentLookup.CheckResponsibilityForPayment(Module);
        }
        #endregion
    }
}
