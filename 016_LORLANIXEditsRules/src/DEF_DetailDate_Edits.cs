/*
 * Groups the edits run for the detail start and end date fields, which is a single date-order
 * check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DEF_DetailDate_Edits : cEdits
    {
        public DEF_DetailDate_Edits(IModule module)
        {
            Include(new DEF_DetailStarEndDate_Check(module,false));
        }
    }
}
