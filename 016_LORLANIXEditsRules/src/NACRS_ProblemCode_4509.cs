using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 4509 requires that at least one of comorbidity or problem is present.
    /// </summary>
    public class NACRS_ProblemCode_4509 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// One or both of POST ADMISSION COMORBIDITY (NACRS_45a10) or PROBLEM (NACRS_43a03) must be present for any condition
        /// </summary>
        public NACRS_ProblemCode_4509(IModule module, bool externalOccurrence) : base(module,  "4509", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The full FK30704 list is passed. When no rule set matches the fiscal year, the edit
            // adds nothing.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_4509(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
