/*
 * Returned for key FK400215, this reruns the first-surgery treatment flag check and then the
 * matching treatment date check.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_FirstSurgTreatFlag_States : cStates
    {
		public ZENVAFEN_FirstSurgTreatFlag_States(IModule module)
		{
			Include(new ZENVAFEN_FirstSurgTreatFlag(module, false));
			Include(new ZENVAFEN_FirstSurgTreatDate(module, false));
		}
	}
}
