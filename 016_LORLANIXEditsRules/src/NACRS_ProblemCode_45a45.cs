using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 45a45 checks comorbidity codes (FK30704) against the interventions (FK30806).
    /// </summary>
    public class NACRS_ProblemCode_45a45 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// SPECIAL EDIT: POST ADMISSION COMORBIDITY (NACRS_45a10) must be an acceptable value for the FY and DB mask - LIST DETAILS: SPECIAL EDIT CHECK #9: NACRS CCI/CCP Check
        /// </summary>
        public NACRS_ProblemCode_45a45(IModule module, bool externalOccurrence) : base(module,  "45a45", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is always sent on as 0.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // Both field lists are passed whole. A null rule set for the year skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a45(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits(), Module.Fields["FK30806"].FieldEdits());
        }
        #endregion
    }
}
