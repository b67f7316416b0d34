/*
 * Passes the code "321399" twice and the field key FK606307 to
 * Ocan_SummaryOfActions.SetSummaryOfActions, the same key that selects this rule's set.
 */
using Microsoft.Data.SqlClient;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_SetSumOtherDepActions : cFunction
    {
        public OCAN_SetSumOtherDepActions(IModule module) : base(module, "OCAN_SetSumOtherDepActions") { }
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 returns at once, so only numbered occurrences reach the summary update.
            if (occurrenceNumber == 0) return;

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321399",
                                                              "321399",
                                                              "FK606307");
        }
    }
}
