/*
 * Returned for key FK400203, this bundle's only check is ZENVAFEN_InstitutionNumber, despite the
 * shorter class name.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_Institution_States : cStates
    {
		public ZENVAFEN_Institution_States(IModule module)
		{
			Include(new ZENVAFEN_InstitutionNumber(module, false));
		}
	}
}
