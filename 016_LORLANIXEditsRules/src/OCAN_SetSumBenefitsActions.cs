/*
 * Passes the code "321404" twice and the field key FK607307 to
 * Ocan_SummaryOfActions.SetSummaryOfActions, the same key that selects this rule's set.
 */
using Microsoft.Data.SqlClient;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_SetSumBenefitsActions : cFunction
    {
        public OCAN_SetSumBenefitsActions(IModule module) : base(module, "OCAN_SetSumBenefitsActions") { }
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 returns at once, so only numbered occurrences reach the summary update.
            if (occurrenceNumber == 0) return;

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321404",
                                                              "321404",
                                                              "FK607307");
        }
    }
}
