using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 45a17 covers presence rules for comorbidity (FK30704). Per the summary, some of its
    /// conditions apply only from a set fiscal year onward, and that split is decided inside the
    /// year-specific rule set.
    /// </summary>
    public class NACRS_ProblemCode_45a17 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        ///     Conditions aggregated using OR logic.
        ///     Conditions:
        ///         - If POST ADMISSION COMORBIDITY LIST TYPE (NACRS_45a04) is 'ICD', then POST ADMISSION COMORBIDITY (NACRS_45a10) must be present
        ///         - On or after FY2223:  For a same day waiting treatment 'no show' when MAIN INTERVENTION (NACRS 4601) is not 'YDA' or 'LPA', POST ADMISSION COMORBIDITY (NACRS_45a10) must be present
        ///         - On or after FY2223: For a voluntary withdrawal, left against medical advice or an alternate level of care case, POST ADMISSION COMORBIDITY (NACRS_45a10) must be present
        /// </summary>
        public NACRS_ProblemCode_45a17(IModule module, bool externalOccurrence) : base(module,  "45a17", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number is passed through without an external reset, unlike 45a14. The
            // year-specific method receives the full FK30704 list.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a17(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
