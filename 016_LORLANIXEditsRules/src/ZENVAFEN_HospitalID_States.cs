/*
 * Wraps the single ZENVAFEN_HospitalID check, returned by the states factory for key FK400013.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_HospitalID_States : cStates
    {
		public ZENVAFEN_HospitalID_States(IModule module)
		{
			Include(new ZENVAFEN_HospitalID(module, false));
		}
	}
}
