using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 47a08 ties interventions (FK30806) to the first FK30108 value.
    /// </summary>
    public class NACRS_InterventionCode_47a08 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// DIAGNOSTIC/THERAPEUTIC/INTERVENTION CODE (NACRS_47a06) 'WZZ9' must be associated with an associated Problem Code (4776) if Post Op Com (4511) equals '4776' when Discharge Date (627) >= 20001001 and < 20030401
        /// For FY_>=2021 Condition replaced with Post Op Com (4511) equals '4776' or 'WZZ9' 
        /// </summary>
        public NACRS_InterventionCode_47a08(IModule module, bool externalOccurrence) : base(module,  "47a08", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The trigger codes depend on the fiscal year's rule set. No client ID is passed.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_47a08(messages, occurrenceNumber, Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30108"].FieldEdit(1));
        }
        #endregion
    }
}
