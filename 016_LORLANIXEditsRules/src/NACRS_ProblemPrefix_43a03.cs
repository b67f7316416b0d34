using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 43a03 on the problem field FK30703. All occurrences go to the rule method, together
    /// with the occurrence being validated.
    /// </summary>
    public class NACRS_ProblemPrefix_43a03 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Conditions aggregated using OR logic.
        /// Conditions:
        ///     - PROBLEM A (NACRS_43a03) must be present when 'ICD' is entered into PROBLEM LIST TYPE A (NACRS_43a02)
        ///     - PROBLEM (NACRS_43a03) must be present when 'ICD' is entered into PROBLEM LIST TYPE (NACRS_43a02)
        /// </summary>
        public NACRS_ProblemPrefix_43a03(IModule module, bool externalOccurrence) : base(module,  "43a03", externalOccurrence) {}
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The whole FK30703 occurrence list is passed, so the rule can compare entries with
            // each other. When no rule set exists for the fiscal year, the edit is skipped.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemPrefix_43a03(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30703"].FieldEdits());
        }
        #endregion
    }
}
