/*
 * Includes no rules: its constructor takes a module but calls nothing.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class NACRS_ProblemOccCount_Functions : cFunctions
    {
        public NACRS_ProblemOccCount_Functions(IModule module)
        {

        }
    }
}
