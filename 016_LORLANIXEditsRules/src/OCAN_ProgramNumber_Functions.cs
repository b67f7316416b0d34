/*
 * Holds only OCAN_ProgramNumberDefault, built on the given module, for key FK600413.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCAN_ProgramNumber_Functions : cFunctions
    {
        public OCAN_ProgramNumber_Functions(IModule module)
        {
            Include(new OCAN_ProgramNumberDefault(module));
        }
    }
}
