/*
 * Registers an edit function named CCRS_ResCode_Default for the given module; its Execute makes no
 * change at any occurrence.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_DefaultResidenceCode : cFunction
    {
        public CCRS_DefaultResidenceCode(IModule module)
            : base(module, "CCRS_ResCode_Default")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
        }
    }
}
