/*
 * Passes the code "321402" twice and the field key FK606907 to
 * Ocan_SummaryOfActions.SetSummaryOfActions, the same key that selects this rule's set.
 */
using Microsoft.Data.SqlClient;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_SetSumTransportActions : cFunction
    {
        public OCAN_SetSumTransportActions(IModule module) : base(module, "OCAN_SetSumTransportActions") { }
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 returns at once, so only numbered occurrences reach the summary update.
            if (occurrenceNumber == 0) return;

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321402",
                                                              "321402",
                                                              "FK606907");
        }
    }
}
