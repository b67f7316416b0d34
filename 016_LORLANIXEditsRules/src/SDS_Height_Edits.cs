/*
 * Wraps a single rule, SDS_Height_03_28_05, which is built on the given module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_Height_Edits : cEdits
    {
        public SDS_Height_Edits(IModule module)
        {
            // V3.13.4.05, 26.28 Patient's Height & Unavailable
            Include(new SDS_Height_03_28_05(module, false));
        }

    }
}
