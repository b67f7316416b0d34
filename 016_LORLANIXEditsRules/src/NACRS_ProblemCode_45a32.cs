using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 45a32 is a special edit using the CCI/CCP list check on FK30704.
    /// </summary>
    public class NACRS_ProblemCode_45a32 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// SPECIAL EDIT: PROBLEM (NACRS_43a03) must be an acceptable value for the FY and DB mask - LIST DETAILS: SPECIAL EDIT CHECK #9: NACRS CCI/CCP Check
        /// </summary>
        public NACRS_ProblemCode_45a32(IModule module, bool externalOccurrence) : base(module,  "45a32", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // All FK30704 occurrences are passed. If the fiscal year has no rule set, the edit is
            // skipped.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a32(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
