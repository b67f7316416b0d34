/*
 * Groups the single SDS_CheckDateBatch edit, built with the flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_BatchPeriod_Edits : cEdits
{
    public SDS_BatchPeriod_Edits(IModule module)
    {
        Include(new SDS_CheckDateBatch(module, false));
    }
}
