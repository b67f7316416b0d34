/*
 * Groups the single ZENVAFEN_BirthDate check, which the states factory returns for key FK400109.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_BirthDate_States : cStates
    {
		public ZENVAFEN_BirthDate_States(IModule module)
		{
			Include(new ZENVAFEN_BirthDate(module, false));
		}
	}
}
