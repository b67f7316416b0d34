using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    ///  Provider Type Edits
    /// </summary>
    public class DAD_ProviderType_Edits : cEdits
    {
        /// <summary>
        /// The rule list starts the same way as DAD_TransferType_Edits, but every rule here is
        /// passed false.
        /// </summary>
        public DAD_ProviderType_Edits(IModule module)
        {
            Include(new DAD_TransferType_Check(module, false));//Transfer type invalid

            Include(new DAD_ProviderType_09_01_60_A(module, false));//Provider type required
            Include(new DAD_ProviderType_09_01_52_A(module, false));//Invalid code
            Include(new DAD_ProviderType_09_01_60_B(module, false));//Provider type required
            Include(new DAD_ProviderType_09_01_52_B(module, false));//Invalid code
            Include(new DAD_ProviderType_09_01_60_C(module, false));//Provider type required
            Include(new DAD_ProviderType_09_01_52_C(module, false));//Invalid code


            // The invalid provider type rules follow the required and code checks for each of A, B
            // and C.
            Include(new DAD_ProviderType_09_01_05_A(module, false));//Invalid provider type
            Include(new DAD_ProviderType_09_01_05_B(module, false));//Invalid provider type
            Include(new DAD_ProviderType_09_01_05_C(module, false));//Invalid provider type,Provider Code and Type Option both age Maximum Number and Minimum Number,Provider Maximum Number and Minimum Number now removed

            // The 09_03_05 service rules A to E, followed by the NL rule, are repeated in
            // DAD_ProviderService_Edits.
            Include(new DAD_ProviderService_09_03_05_A(module, false));//Occurrence does not ex,Total Occurrence Age Violation
            Include(new DAD_ProviderService_09_03_05_B(module, false));//Overage Mult,Duplicate Occurrences
            Include(new DAD_ProviderService_09_03_05_C(module, false));
            Include(new DAD_ProviderService_09_03_05_D(module, false));
            Include(new DAD_ProviderService_09_03_05_E(module, false));
            Include(new DAD_NL_ProviderService_09_03_05(module, false));//Field value does not exactly match hospital physician list
        }
    }
}
