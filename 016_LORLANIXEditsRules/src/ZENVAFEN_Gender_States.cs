/*
 * Wraps the single ZENVAFEN_Gender check, returned by the states factory for key FK400106.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_Gender_States : cStates
    {
		public ZENVAFEN_Gender_States(IModule module)
		{
			Include(new ZENVAFEN_Gender(module, false));
		}
	}
}
