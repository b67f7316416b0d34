using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Registers the checks run when the clinical node staging value is edited. The shared 10_00_53
    /// check is passed true here.
    /// </summary>
    public class DAD_ClinicalNode_Edits : cEdits
    {
        /// <summary>
        /// Constructor. Include edits.
        /// </summary>
        /// <param name="module">An instance of the DAD_ClinicalNodeValueFilter class.</param>
        public DAD_ClinicalNode_Edits(IModule module)
        {
            // This check is passed true in every staging group but false in the diagnosis code and
            // type groups.
            Include(new DAD_DiagnosisCode_10_00_53(module, true));
            Include(new DAD_CancerStagingClinicalNode_10_06_05(module, false));
        }
    }
}
