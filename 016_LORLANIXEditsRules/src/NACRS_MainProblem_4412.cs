using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 4412 on the main problem. It reads FK30704 at occurrence 1 only.
    /// </summary>
    public class NACRS_MainProblem_4412 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Conditions aggregated using OR logic.
        /// Conditions:
        ///     - MAIN PROBLEM (NACRS_4412) must be present
        ///     - MAIN PROBLEM (NACRS_4412) must '1900' for FY > 2223
        /// </summary>
        public NACRS_MainProblem_4412(IModule module, bool externalOccurrence) : base(module,  "4412", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // No client ID and no occurrence number are passed, so this check cannot vary by
            // client. It is skipped when no rule set exists for the year.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProblem_4412(messages, Module.Fields["FK30704"].FieldEdit(1));
        }
        #endregion
    }
}
