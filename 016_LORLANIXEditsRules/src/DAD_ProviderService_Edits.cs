using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    ///  Provider Service Edits
    /// </summary>
    public class DAD_ProviderService_Edits : cEdits
    {
        /// <summary>
        /// This list shares the 09_01_05_C and 09_03_05 rules with DAD_ProviderType_Edits, and adds
        /// the NB rule.
        /// </summary>
        public DAD_ProviderService_Edits(IModule module)
        {

            Include(new DAD_ProviderType_09_01_05_C(module, false));//Invalid provider type,Provider Code and Type Option both age Maximum Number and Minimum Number,Provider Maximum Number and Minimum Number now removed
            Include(new DAD_ProviderService_09_03_05_A(module, false));//Occurrence does not ex,Total Occurrence Age Violation
            Include(new DAD_ProviderService_09_03_05_B(module, false));//Overage Mult,Duplicate Occurrences
            Include(new DAD_ProviderService_09_03_05_C(module, false));
            Include(new DAD_ProviderService_09_03_05_D(module, false));
            Include(new DAD_ProviderService_09_03_05_E(module, false));
            // The NB main patient service rule sits in this provider list, placed before the NL
            // rule.
            Include(new DAD_NB_MainPatientService_07_01_08(module, false));//Invalid value
            Include(new DAD_NL_ProviderService_09_03_05(module, false));//Field value does not exactly match hospital physician list
        }
    }
}
