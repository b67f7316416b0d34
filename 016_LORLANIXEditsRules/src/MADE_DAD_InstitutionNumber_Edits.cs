/*
 * Builds a set of four edits for one module: AbstractType_M01_60_C, DeclarationNumber_M03_69_B,
 * and TotalLengthOfStay_MB_D and _E, all with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_InstitutionNumber_Edits : cEdits
    {
        public MADE_DAD_InstitutionNumber_Edits(IModule module)
        {
            Include(new MADE_DAD_AbstractType_M01_60_C(module, false));
            Include(new MADE_DAD_DeclarationNumber_M03_69_B(module, false));
            Include(new MADE_DAD_TotalLengthOfStay_MB_D(module, false));
            Include(new MADE_DAD_TotalLengthOfStay_MB_E(module, false));
        }
    }
}
