/*
 * Passes the occurrence header fields FK400604, FK400603 and FK400602 to
 * cSetOccurrenceHeaderCount. The occurrence number is ignored.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_SetProviderOccCount : cFunction
    {
        public ZENVAFEN_SetProviderOccCount(IModule module)
            : base(module, "ZENVAFEN_SetProviderOccCount")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK400604", "FK400603", "FK400602");
        }
    }
}
