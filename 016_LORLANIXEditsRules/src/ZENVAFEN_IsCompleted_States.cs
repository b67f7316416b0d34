/*
 * Wraps the single ZENVAFEN_IsCompleted check, returned by the states factory for key FK400803.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_IsCompleted_States : cStates
    {
		public ZENVAFEN_IsCompleted_States(IModule module)
		{
			Include(new ZENVAFEN_IsCompleted(module, false));
		}
	}
}
