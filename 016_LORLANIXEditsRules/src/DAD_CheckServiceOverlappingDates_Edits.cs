/*
 * Wraps the service in/out overlapping-date check in an edit set bound to a module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

public class DAD_CheckServiceOverlappingDates_Edits : cEdits
{
    public DAD_CheckServiceOverlappingDates_Edits(IModule module)
    {
        this.Include(new DAD_CheckOverlappingDate_ServiceInOut(module, false));  // not external occurrence
    }
}
