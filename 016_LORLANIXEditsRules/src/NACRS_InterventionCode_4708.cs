using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 4708 mixes AND and OR conditions, per the summary. It needs both the intervention list
    /// (FK30806) and the comorbidity list (FK30704), and the split between fiscal years is handled
    /// in the rule set for each year.
    /// </summary>
    public class NACRS_InterventionCode_4708 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        ///     Conditions aggregated using AND logic.
        ///      -  DIAGNOSTIC/THERAPEUTIC/INTERVENTION CODE (NACRS 47a06) = 'WZZ9' must be associated with an associated Problem Code (NACRS 45a10) = '4776' if POST ADMISSION COMORBIDITY (NACRS_45a10) is the same as PROBLEM (NACRS_43a03) 
        ///      - For FY_<2021 : DIAGNOSTIC/THERAPEUTIC/INTERVENTION CODE (NACRS_47a06) = 'WZZ9' must be associated with an associated Problem Code (NACRS 45a10) = '4776' when Discharge Date (627) >= 20001001
        ///      - For FY_>=2021 Condition replaced with POST ADMISSION COMORBIDITY (NACRS_45a10) is the same as PROBLEM (NACRS_43a03)  
        ///     Conditions aggregated using OR logic.
        ///      - For FY_<2021: Cancelled Surgery Info NOT absent when DIAGNOSTIC/THERAPEUTIC/INTERVENTION CODE (NACRS_47a06) = '4776'
        ///      - For FY_>=2021: Cancelled Surgery Info NOT absent when DIAGNOSTIC/THERAPEUTIC/INTERVENTION CODE (NACRS_47a06) = '4776' or 'WZZ9' 
        /// </summary>
        public NACRS_InterventionCode_4708(IModule module, bool externalOccurrence) : base(module, "4708", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is always passed on as 0, as in the other cross-field edits.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // FK30806 comes before FK30704 in this call, so keep that order. Both lists are passed
            // whole. A null rule set for the fiscal year skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_4708(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
