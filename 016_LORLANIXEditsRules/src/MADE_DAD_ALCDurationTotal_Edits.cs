using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Uses the same duration check as the length-of-stay group.
    /// </summary>
    public class MADE_DAD_ALCDurationTotal_Edits : cEdits
    {
        public MADE_DAD_ALCDurationTotal_Edits(IModule module)
        {
			Include(new MADE_DAD_DurationALC_M00_00(module,false));
        }
    }
}
