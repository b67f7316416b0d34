/*
 * Registers as IRRS_LTC_A7_RFP and ignores the occurrence number, handing the whole module to the
 * shared responsibility-for-payment lookup check on every run.
 */
namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_A7g_ResponsibilityForPayment : cFunction
    {
        public IRRS_LTC_A7g_ResponsibilityForPayment(ClassInterfaces.IModule module)
            : base(module, "IRRS_LTC_A7_RFP")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            IRRS_LTC_ResponsibilityForPaymentLookup.CheckResponsibilityForPayment(Module);
        }
    }
}
