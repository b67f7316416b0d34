/*
 * Wraps the single ZENVAFEN_HealthCareNumber check, which the states factory returns for key
 * FK400118.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_HealthCareNumber_States : cStates
    {
		public ZENVAFEN_HealthCareNumber_States(IModule module)
		{
			Include(new ZENVAFEN_HealthCareNumber(module, false));
		}
	}
}
