/*
 * Wraps the lone ZENVAFEN_ChartNumber check, which the states factory selects for key FK400020.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_ChartNumber_States : cStates
    {
		public ZENVAFEN_ChartNumber_States(IModule module)
		{
			Include(new ZENVAFEN_ChartNumber(module, false));
		}
	}
}
