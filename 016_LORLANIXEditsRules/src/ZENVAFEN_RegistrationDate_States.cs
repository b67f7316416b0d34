/*
 * Returned for key FK400202, this reruns the registration date check along with the analytic case
 * flag and first-surgery flag checks.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_RegistrationDate_States : cStates
    {
		public ZENVAFEN_RegistrationDate_States(IModule module)
		{
			Include(new ZENVAFEN_RegistrationDate(module, false));
			Include(new ZENVAFEN_AnalyticCaseFlag(module, false));
			Include(new ZENVAFEN_FirstSurgTreatFlag(module, false));
		}
	}
}
