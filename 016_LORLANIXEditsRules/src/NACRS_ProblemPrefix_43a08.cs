using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 43a08 is a special edit on problem codes (FK30703). It uses the ICD/ICF list check
    /// named in the summary.
    /// </summary>
    public class NACRS_ProblemPrefix_43a08 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// SPECIAL EDIT: PROBLEM (NACRS_43a03) must be an acceptable value for the FY and DB mask • List details: SPECIAL EDIT CHECK #8: NACRS ICD/ICF Check
        /// </summary>
        public NACRS_ProblemPrefix_43a08(IModule module, bool externalOccurrence) : base(module,  "43a08", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // All FK30703 occurrences and the current occurrence number are passed on. A fiscal
            // year without a rule set produces no messages.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemPrefix_43a08(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30703"].FieldEdits());
        }
        #endregion
    }
}
