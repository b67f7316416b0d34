using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Registers the checks run when the pathological tumour staging value is edited. The shared
    /// 10_00_53 check is passed true.
    /// </summary>
    public class DAD_PathTumor_Edits : cEdits
    {
        /// <summary>
        /// Constructor. Include edits.
        /// </summary>
        /// <param name="module">An instance of the DAD_PathTumorValueFilter class.</param>
        public DAD_PathTumor_Edits(IModule module)
        {
            // This check is passed true in every staging group but false in the diagnosis code and
            // type groups.
            Include(new DAD_DiagnosisCode_10_00_53(module, true));
            Include(new DAD_CancerStagingPathologicalTumour_10_08_05(module, false));
        }
    }
}
