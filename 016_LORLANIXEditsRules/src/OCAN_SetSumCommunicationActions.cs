/*
 * Passes the code "321401" twice and the field key FK606707 to
 * Ocan_SummaryOfActions.SetSummaryOfActions, the same key that selects this rule's set in the
 * factory.
 */
using Microsoft.Data.SqlClient;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_SetSumCommunicationActions : cFunction
    {
        public OCAN_SetSumCommunicationActions(IModule module) : base(module, "OCAN_SetSumCommunicationActions") { }
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 returns at once, so only numbered occurrences reach the summary update.
            if (occurrenceNumber == 0) return;

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321401",
                                                              "321401",
                                                              "FK606707");
        }
    }
}
