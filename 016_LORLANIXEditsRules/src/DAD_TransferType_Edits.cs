using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Transfer Type Edits
    /// Cannot add edits in the middle,
    /// edit ids need to match error codes
    /// </summary>
    public class DAD_TransferType_Edits : cEdits
    {
        /// <summary>
        /// The order is fixed, as the summary says: no rule may be inserted mid list.
        /// </summary>
        public DAD_TransferType_Edits(IModule module)
        {
            // The transfer type check runs first, before any provider or diagnosis rule.
            Include(new DAD_TransferType_Check(module, false));//Transfer type invalid

            // Provider rules are included here with true. DAD_ProviderType_Edits includes the same
            // classes with false.
            Include(new DAD_ProviderType_09_01_60_A(module, true));//Provider type required
            Include(new DAD_ProviderType_09_01_52_A(module, true));//Invalid code
            Include(new DAD_ProviderType_09_01_60_B(module, true));//Provider type required
            Include(new DAD_ProviderType_09_01_52_B(module, true));//Invalid code
            Include(new DAD_ProviderType_09_01_60_C(module, true));//Provider type required
            Include(new DAD_ProviderType_09_01_52_C(module, true));//Invalid code

            Include(new DAD_DiagnosisCode_10_02_61_B(module, true));//Diagnosis code required, diagnosis code is missing
            Include(new DAD_DiagnosisCode_10_02_05(module, true));//Invalid character in Diagnosis code

            // For each of A, B and C, the 59 check (type missing while code data exist) comes
            // before the 60 check (type required).
            Include(new DAD_DiagnosisType_10_04_59_A(module, true));//Diagnosis type missing when diagnosis code data exist
            Include(new DAD_DiagnosisType_10_04_60_A(module, true));//Diagnosis type required
            Include(new DAD_DiagnosisType_10_04_59_B(module, true));//Diagnosis type missing when diagnosis code data exist
            Include(new DAD_DiagnosisType_10_04_60_B(module, true));//Diagnosis type required
            Include(new DAD_DiagnosisType_10_04_59_C(module, true));//Diagnosis type missing when diagnosis code data exist
            Include(new DAD_DiagnosisType_10_04_60_C(module, true));//Diagnosis type required
        }
    }
}
