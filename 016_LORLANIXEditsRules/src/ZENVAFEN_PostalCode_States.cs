/*
 * Wraps the single ZENVAFEN_PostalCode check, returned by the states factory for key FK400115.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_PostalCode_States : cStates
    {
		public ZENVAFEN_PostalCode_States(IModule module)
		{
			Include(new ZENVAFEN_PostalCode(module, false));
		}
	}
}
