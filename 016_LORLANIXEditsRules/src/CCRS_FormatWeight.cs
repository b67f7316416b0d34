/*
 * Registers an edit function named CCRS_FormatWeight for the given module; its Execute makes no
 * change at any occurrence.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_FormatWeight : cFunction
    {
        public CCRS_FormatWeight(IModule module)
            : base(module, "CCRS_FormatWeight")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
        }
    }
}
