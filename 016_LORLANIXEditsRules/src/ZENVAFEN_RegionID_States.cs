/*
 * Wraps the single ZENVAFEN_RegionID check, returned by the states factory for key FK400012.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_RegionID_States : cStates
    {
		public ZENVAFEN_RegionID_States(IModule module)
		{
			Include(new ZENVAFEN_RegionID(module, false));
		}
	}
}
