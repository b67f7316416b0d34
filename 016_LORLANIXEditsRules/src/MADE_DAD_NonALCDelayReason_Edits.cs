/*
 * Bundles one edit, NonALCDelayReasonCode M08 67, built on the given module with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_NonALCDelayReason_Edits : cEdits
    {
        public MADE_DAD_NonALCDelayReason_Edits(IModule module)
        {
			Include(new MADE_DAD_NonALCDelayReasonCode_M08_67(module,false));
        }
    }
}
