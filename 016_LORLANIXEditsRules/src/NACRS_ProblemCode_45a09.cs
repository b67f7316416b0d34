using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 45a09 on comorbidity (FK30704) together with FK30108, without a client ID.
    /// </summary>
    public class NACRS_ProblemCode_45a09 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Besides CIHI editing for: If POST ADMISSION COMORBIDITY (NACRS_45a10) is 4776 then POST ADMISSION COMORBIDITY (NACRS_45a10) must be present .
        /// </summary>
        public NACRS_ProblemCode_45a09(IModule module, bool externalOccurrence) : base(module,  "45a09", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // It takes the same arguments as 45a08, but the rule method is separate. A fiscal year
            // without a rule set yields no messages.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a09(messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits(), Module.Fields["FK30108"].FieldEdit(1));
        }
        #endregion
    }
}
