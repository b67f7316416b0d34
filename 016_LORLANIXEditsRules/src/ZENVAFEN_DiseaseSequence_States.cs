/*
 * Wraps the single ZENVAFEN_DiseaseSequence check, chosen by the states factory for key FK400204.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_DiseaseSequence_States : cStates
    {
		public ZENVAFEN_DiseaseSequence_States(IModule module)
		{
			Include(new ZENVAFEN_DiseaseSequence(module, false));
		}
	}
}
