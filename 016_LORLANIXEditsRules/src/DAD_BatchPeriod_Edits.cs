/*
 * Groups the batch-date check into one edit set built from a module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

public class DAD_BatchPeriod_Edits : cEdits
{
    public DAD_BatchPeriod_Edits(IModule module)
    {
        this.Include(new DAD_CheckDateBatch(module, false));  // not external occurrence
    }
}
