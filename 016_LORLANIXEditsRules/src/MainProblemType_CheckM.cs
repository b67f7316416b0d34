using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule: ChkM_S0708DP_Pro     
    /// </summary>
    public class MainProblemType_CheckM : cEdit
    {

        public MainProblemType_CheckM(IModule module, bool externalOccurrence) : base(module, "ChkM", externalOccurrence) 
        { }

        /// <summary>
        /// PART 1: MAIN PROBLEM TYPE 1 CHECK M
        ///
        /// Check that correct Main Problem Type was entered for oncology patients.
        ///
        /// Check that NACRS Main Problem Type (EC704MP) and NACRS Separate Main
        /// Problem Type (EC705MP) are consistent.
        /// If a Start Date is reported where EC705MP has 86 or 87,
        /// the patient is an oncology patient.
        /// A MainProb must be reported.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The factory picks the edit method by the record's fiscal year; when it returns null,
            // the null-conditional call skips the check and no message is added.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.MainProblemType_CheckM(messages,
                                         Module.Fields["FK30704"].FieldEdit(1),
                                         Module.Fields["FK30705"].FieldEdit(1));
        }
    }
}
