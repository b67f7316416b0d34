/*
 * Collects seven edits, each a new rule object from module, passed to Include in order. The flag
 * is false except for the two Side rules, which take true as they do in
 * NACRS_InterventionCode_Edits.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionLocationCode_Edits : cEdits
    {
        public NACRS_InterventionLocationCode_Edits(IModule module)
        {
            Include(new NACRS_MainInterventionLocationCode_5201(module, false));
            Include(new NACRS_InterventionLocationCode_52a02(module, false));
            Include(new NACRS_InterventionLocationCode_52a05(module, false));
            Include(new NACRS_ON_DurationIntervention_5106(module, false));
            Include(new NACRS_ON_DurationIntervention_5107(module, false));
            Include(new NACRS_Side_J02A04(module, true));
            Include(new NACRS_Side_J02A05(module, true));
        }
    }
}
