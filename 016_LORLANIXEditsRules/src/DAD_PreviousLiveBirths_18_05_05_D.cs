#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 05 05d SVC, a validation of dates entered in the provider flow. The edit ensures
    /// that the date entered after the value in the Number of Previous Live Births field is NOT greater
    /// than the current date.
    /// </summary>
    public class DAD_PreviousLiveBirths_18_05_05_D(IModule module, bool externalOccurrence) : cEdit(module, "18 05 05d", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date entered after the value in the Number of Previous Live
        /// Births field is NOT greater than the current date 
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The field under test, FK11906, comes first, followed by FK11902 through FK11905.
            // This is the same positional convention as the other provider-flow 05 edits, and the
            // checker relies on it to tell the edited field apart from the ones it is compared
            // with. An unsupported fiscal year produces no message. Only occurrence 1 of each
            // field is passed.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousLiveBirths_18_05_05_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11906"].FieldEdit(1), Module.Fields["FK11902"].FieldEdit(1), Module.Fields["FK11903"].FieldEdit(1), Module.Fields["FK11904"].FieldEdit(1), Module.Fields["FK11905"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
