using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    ///  Provider Number Edits
    /// </summary>
    public class DAD_ProviderNumber_Edits : cEdits
    {
        /// <summary>
        /// Provider type rule 09_01_05_B runs ahead of the main provider required rule.
        /// </summary>
        public DAD_ProviderNumber_Edits(IModule module)
        {
            Include(new DAD_ProviderType_09_01_05_B(module, false));//Invalid provider type
            Include(new DAD_MainProvider_09_00_16(module, false));//Main Provider required

            Include(new DAD_ProviderNumber_09_02_05_A(module, false));//Invalid provider number, Invalid characters in provider number
            Include(new DAD_ProviderNumber_09_02_05_B(module, false));//Invalid provider number for discipline - NACRS Edit

            // This rule id does not follow the numbered pattern used by the other rules.
            Include(new DAD_ProviderMaxOccurrence_TW09000001(module, false));
        }
    }
}
