using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 47a12 combines the intervention code and its list type with FK30108, as set out in the
    /// summary.
    /// </summary>
    public class NACRS_InterventionCode_47a12 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// DIAGNOSTIC/THERAPEUTIC/INTERVENTION CODE (NACRS_47a06) 'WZZ9' and DIAGNOSTIC/THERAPEUTIC/INTERVENTION CODE LIST TYPE (NACRS_47a07) 'CCI' must not be combined with CCP Code (4510)
        ///**											    If (47a06 = WZZ9) and (47a07 = CCI) and (4510 = CCP Code), then: error **
        ///** POST ADMISSION COMORBIDITY (NACRS_45a10) 'WZZ9' must be associated with an associated Problem Code (4776) if Post Op Com (4511) equals '4776'when Discharge Date (627) >= 20001001 and < 20030401
        /// </summary>
        public NACRS_InterventionCode_47a12(IModule module, bool externalOccurrence) : base(module,  "47a12", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // It takes the same arguments as 47a08, but the rule method is separate. A null rule
            // set skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_47a12(messages, occurrenceNumber, Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30108"].FieldEdit(1));
        }
        #endregion
    }
}
