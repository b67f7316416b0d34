/*
 * Groups one rule, built new for the given module, into this edit set through Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_ALCDurationTotal_Edits : cEdits
    {
        public MADE_SDS_ALCDurationTotal_Edits(IModule module)
        {
            Include(new MADE_SDS_DurationALC_M00_00(module, false));
        }
    }
}
