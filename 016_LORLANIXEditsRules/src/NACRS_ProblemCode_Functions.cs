/*
 * Includes five rules for key FK30704 in the order shown; NACRS_SetReproductiveCareFlag is shared
 * with the intervention-code set, and NACRS_SetProblemOccCount comes last.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_Functions : cFunctions
    {
        public NACRS_ProblemCode_Functions(IModule module)
        {
            Include(new NACRS_SetVisitDiagnosisCode(module));
            Include(new NACRS_ProblemCode_DefaultType(module));
            Include(new NACRS_SetReproductiveCareFlag(module));
            Include(new NACRS_CheckDiagnosisLinks(module));
            Include(new NACRS_SetProblemOccCount(module));
        }
    }
}
