/*
 * Wraps only the RespondentType rule, constructed on the module supplied to this group.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_RespondentType_States : cStates
    {
        public VALREFEN_RespondentType_States(IModule module)
        {
            Include(new VALREFEN_RespondentType(module));
        }
    }
}
