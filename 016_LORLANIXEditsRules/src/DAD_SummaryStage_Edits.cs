using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Registers the checks run when the summary stage value is edited. The shared 10_00_53 check
    /// is passed true.
    /// </summary>
    public class DAD_SummaryStage_Edits : cEdits
    {
        /// <summary>
        /// Constructor. Include edits.
        /// </summary>
        /// <param name="module">An instance of the DAD_SummaryStageValueFilter class.</param>
        public DAD_SummaryStage_Edits(IModule module)
        {
            // This check is passed true in every staging group but false in the diagnosis code and
            // type groups.
            Include(new DAD_DiagnosisCode_10_00_53(module, true));
            Include(new DAD_CancerStagingSummaryStage_10_11_05(module, false));
        }
    }
}
