/*
 * Builds the function set for field key FK400317, holding only the pathological-stage
 * extent-of-disease rule built on the given module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_ExtentDiseasePathologicalStage_Functions : cFunctions
    {
        public ZENVAFEN_ExtentDiseasePathologicalStage_Functions(IModule module)
        {
            Include(new ZENVAFEN_ExtentDisease_Pathological_Stage(module));
        }
    }
}
