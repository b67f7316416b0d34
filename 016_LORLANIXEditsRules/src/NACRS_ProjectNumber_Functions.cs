/*
 * Includes NACRS_DefaultProjectDataFields and then NACRS_SetProjectOccCount for key FK31203; the
 * FK31221 set holds only the second rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectNumber_Functions : cFunctions
    {
        public NACRS_ProjectNumber_Functions(IModule module)
        {
            Include(new NACRS_DefaultProjectDataFields(module));
            Include(new NACRS_SetProjectOccCount(module));
        }
    }


}
