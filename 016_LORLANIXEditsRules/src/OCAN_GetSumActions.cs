/*
 * Wraps Ocan_SummaryOfActions.GetSummaryOfActions as a cFunction; Execute ignores the occurrence
 * number and makes the same call for every occurrence, including zero.
 */
using Microsoft.Data.SqlClient;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_GetSumActions : cFunction
    {
        public OCAN_GetSumActions(IModule module) : base(module, "OCAN_GetSumActions") { }
        public override void Execute(int occurrenceNumber)
        {
            Ocan_SummaryOfActions.GetSummaryOfActions(Module);
        }
    }
}
