/*
 * Wraps the single ZENVAFEN_InitialDiagnosisDate check, which the states factory returns for key
 * FK400209.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_InitialDiagnosisDate_States : cStates
    {
		public ZENVAFEN_InitialDiagnosisDate_States(IModule module)
		{
			Include(new ZENVAFEN_InitialDiagnosisDate(module, false));
		}
	}
}
