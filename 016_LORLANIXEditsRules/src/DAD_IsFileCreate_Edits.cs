/*
 * Builds the file-creation edit set, which holds only the batch-date check without external
 * occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

public class DAD_IsFileCreate_Edits : cEdits
{
    public DAD_IsFileCreate_Edits(IModule module) {
        this.Include(new DAD_CheckDateBatch(module, false));          // not external occurrence
    }
}
