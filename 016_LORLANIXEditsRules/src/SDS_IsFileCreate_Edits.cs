/*
 * Groups the single SDS_CheckDateBatch edit, built with false, just as SDS_BatchPeriod_Edits does.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_IsFileCreate_Edits : cEdits
{
    public SDS_IsFileCreate_Edits(IModule module)
    {
        Include(new SDS_CheckDateBatch(module, false));
    }
}
