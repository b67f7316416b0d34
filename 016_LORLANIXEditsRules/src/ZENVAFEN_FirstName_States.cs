/*
 * Wraps the single ZENVAFEN_FirstName check, returned by the states factory for key FK400104.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_FirstName_States : cStates
    {
		public ZENVAFEN_FirstName_States(IModule module)
		{
			Include(new ZENVAFEN_FirstName(module, false));
		}
	}
}
