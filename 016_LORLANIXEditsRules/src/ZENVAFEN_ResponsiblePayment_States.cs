/*
 * Wraps the single ZENVAFEN_ResponsiblePayment check, which the states factory returns for key
 * FK400120.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_ResponsiblePayment_States : cStates
    {
		public ZENVAFEN_ResponsiblePayment_States(IModule module)
		{
			Include(new ZENVAFEN_ResponsiblePayment(module, false));
		}
	}
}
