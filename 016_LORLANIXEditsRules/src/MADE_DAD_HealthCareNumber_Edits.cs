/*
 * Builds a set holding one edit, HealthCareNumber_M03_01, created with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_HealthCareNumber_Edits : cEdits
    {
        public MADE_DAD_HealthCareNumber_Edits(IModule module)
        {
            Include(new MADE_DAD_HealthCareNumber_M03_01(module, false));
        }
    }
}
