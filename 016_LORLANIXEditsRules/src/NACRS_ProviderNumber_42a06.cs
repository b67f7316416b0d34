using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 42a06 on the provider number field FK30604. The rule set is chosen by the record's
    /// fiscal year, so one class serves every year the factory knows.
    /// </summary>
    public class NACRS_ProviderNumber_42a06 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Conditions aggregated using OR logic.
        /// Conditions:
        ///     - PROVIDER NUMBER (NACRS_42a06) cannot be blank when DISCHARGE DATE is 0723 or earlier
        ///     - PROVIDER NUMBER (NACRS_42a06) must be valid according to provider data for FY 1315 and subsequent
        /// </summary>
        public NACRS_ProviderNumber_42a06(IModule module, bool externalOccurrence) : base(module,  "42a06", externalOccurrence) {}
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory returns null for this fiscal year, the null-conditional call skips
            // the edit and adds no message. Every occurrence of FK30604 is passed, together with
            // the client ID.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderNumber_42a06(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30604"].FieldEdits());
        }
        #endregion
    }
}
