/*
 * Holds the ZENVAFEN_DeathDate check, which the factory returns for both keys FK400110 and
 * FK400111.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_DeathDate_States : cStates
    {
		public ZENVAFEN_DeathDate_States(IModule module)
		{
			Include(new ZENVAFEN_DeathDate(module, false));
		}
	}
}
