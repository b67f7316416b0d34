/*
 * Groups four edits, each a new rule object built from module with false and passed to Include in
 * the written order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_AnaestheticTechnique_Edits : cEdits
    {
        public NACRS_AnaestheticTechnique_Edits(IModule module)
        {
            Include(new NACRS_AnaestheticTechnique_5301(module, false));
            Include(new NACRS_AnaestheticTechnique_53a02(module, false));
            Include(new NACRS_AnaestheticTechnique_Top_5(module, false));
            // NACRS_OOHIndicator_Edits also creates its own instance of this class.
            Include(new NACRS_OutHospitalIndicator_5507(module, false));
        }
    }
}
