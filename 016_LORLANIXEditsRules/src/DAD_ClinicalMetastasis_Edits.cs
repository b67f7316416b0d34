using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Registers the checks run when the clinical metastasis staging value is edited. The shared
    /// 10_00_53 check is passed true here.
    /// </summary>
    public class DAD_ClinicalMetastasis_Edits : cEdits
    {
        /// <summary>
        /// Constructor. Include edits.
        /// </summary>
        /// <param name="module">An instance of the DAD_ClinicalMetastasisValueFilter class.</param>
        public DAD_ClinicalMetastasis_Edits(IModule module)
        {
            // This check is passed true in every staging group but false in the diagnosis code and
            // type groups.
            Include(new DAD_DiagnosisCode_10_00_53(module, true));
            Include(new DAD_CancerStagingClinicalMetastasis_10_07_06(module, false));
        }
    }
}
