/*
 * Builds a rule set that holds one disease-name rule for the given module, added during
 * construction.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule: IRRS_LTC_DiseaseName_States
    /// </summary>
    public class IRRS_LTC_DiseaseName_States : cStates
    {

        public IRRS_LTC_DiseaseName_States(IModule module)
        {
            // The same module is passed to the rule; its second argument is false.
            Include(new IRRS_LTC_DiseaseName(module, false));
        }
    }

}
