/*
 * Builds the rule set for postal code key FK400115, holding only the default residence code rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_PostalCode_Functions : cFunctions
    {
        public ZENVAFEN_PostalCode_Functions(IModule module)
        {
            Include(new ZENVAFEN_DefaultResidenceCode(module));
        }
    }
}
