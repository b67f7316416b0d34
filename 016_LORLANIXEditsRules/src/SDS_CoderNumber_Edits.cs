/*
 * Groups the lone SDS_CoderNumber_01_08_05 edit, built with the shared module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_CoderNumber_Edits : cEdits
{
    public SDS_CoderNumber_Edits(IModule module)
    {
        Include(new SDS_CoderNumber_01_08_05(module, false));
    }
}
