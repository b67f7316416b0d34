using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule: ChkM_O_S0705DP_Pro;
    /// </summary>
    public class OtherProblemType_ChkM : cEdit
    {

        public OtherProblemType_ChkM(IModule module, bool externalOccurrence) : base(module, "ChkM_O", externalOccurrence) 
        {}

        /// <summary>
        /// PART 2: OTHER PROBLEM TYPE CHECK M
        /// <para>
        /// Check that Problem type is one of the 'M' codes
        /// 86-87: Only possible for an Oncology Patient.
        /// 88: Oncology patient NACRS Pain.
        /// 89: P/C Pain (Diagnosed): Patient has cancer.
        /// 90: P/C Pain (No Dx): Does not have a diagnosis of cancer.
        /// 91: P/C No Pain Symptoms: Does not report 'Pain'.
        /// </para>
        /// 
        /// </summary>
        ///<param name="occurrenceNumber"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike the main check, this passes occurrenceNumber together with every occurrence
            // of FK30705, so one occurrence can be judged against the others. A null factory
            // result skips the check silently.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.OtherProblemType_ChkM(messages,
                                        occurrenceNumber,
                                        Module.Fields["FK30705"].FieldEdits());
        }
    }

}
