/*
 * Builds the Gender cEdits group from four M18 B rules for smoking and alcohol. AbstractType and
 * PatientService also list all four.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Gender_Edits : cEdits
    {
        public MADE_DAD_Gender_Edits(IModule module)
        {
            Include(new MADE_DAD_SmokingQuitDate_M18_68_B(module));
            Include(new MADE_DAD_AlcoholDuringPregnancy_M18_69_B(module));
            Include(new MADE_DAD_SmokingPregnancy_M18_67_B(module));
            Include(new MADE_DAD_AlcoholQuitDate_M18_80_B(module));
        }
    }
}
